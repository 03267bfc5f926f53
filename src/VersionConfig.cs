/*
 * Serializable data describing an app version and its bundle list. Both version classes turn a
 * dotted version string into an int by deleting the dots, so "1.2.3" gives 123, and they cache the
 * value once it is positive.
 */
using Core;
using System;

[Serializable]
public class VersionConfig
{
    public string version;
	public string language;
    public string os;
    public OtherData[] other;

    private int _versionValue = 0;
    public int versionValue
    {
        get
        {
            // Re-parses while the cached value is below 1, so "0.0" is parsed on every read.
            // int.Parse throws on any non-digit left after the dots are removed.
            if (_versionValue < 1)
            {
                _versionValue = int.Parse(version.Replace(".", ""));
            }
            return _versionValue;
        }
    }
}

public class OtherData
{
    public string key;
    public string value;
}

[Serializable]
public class VersionBundleConfig
{
    public string version;
    public VersionBundle[] bundles;

    private int _versionValue = 0;
    public int versionValue
	{
		get
		{
			if (_versionValue < 1)
			{
				_versionValue = int.Parse(version.Replace(".", ""));
			}
			return _versionValue;
		}
	}
}

[Serializable]
public class VersionBundle
{
    public string id;
    public string url;
    public int level;
    public uint crc;
    public uint size;
    public bool isEncrypted;
}
