/*
 * Holds one build's app version, its hot-update version chain and their display strings, and
 * converts them to and from a single ';'-separated string. A release step builds a new instance
 * from the previous one with UpdateAppVersion, UpdateAppShowVersion and UpdateVersion, and GetData
 * serialises it. SetData parses such a string and marks the instance as loaded by clearing
 * initVersioned. The parallel lists _upVersions and _upVersionsSize hold a patch version and its
 * size at each index, which GetNextVersion and GetUpdateVersionSize walk to choose the next patch
 * and the total download.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;
public class VersionData
{
    public string appShowVersion;
    public string updateShowVersion;
    public string platform = "default";
    public string versionCode;
    public const char GAP_SHOW_VERSION = '.';
    public int appVersion { get; private set; }
    /// <summary>
    /// Parallel to _upVersionsSize: index i in both lists describes one patch, and AddVersionSize
    /// keeps them the same length.
    /// </summary>
    public List<int> _upVersions = new List<int>();
    public List<long> _upVersionsSize = new List<long>();
    public int updateVersion { get; set; }

    public string needBigPatchVersion;//需要强制下载的大更版本
    public long bigPatchSize;

    public string versionTime;//打包时间,对应buildTime里面的值

    /// <summary>
    /// True for a newly constructed instance and false once SetData has run. UpdateVersion bumps
    /// numbers only when the previous data was loaded this way.
    /// </summary>
    public bool initVersioned { get; private set; }
    public string apkUrl;

    public VersionData()
    {
        appVersion = 1;
        updateVersion = 1;
        appShowVersion = "1.0";
        updateShowVersion = "1.0.0";
        versionCode = "1";
        versionTime = "";
        initVersioned = true;
        apkUrl = "";
        needBigPatchVersion = "";
        bigPatchSize = 0;
    }
    public void UpdateAppVersion(VersionData old)
    {
        appVersion = old.appVersion + 1;
    }
    public void RevertAppVersion(VersionData old)
    {
        appVersion = old.appVersion;
    }
    public void RevertUpdateVersion(VersionData old)
    {
        updateVersion = old.updateVersion;
        updateShowVersion = old.updateShowVersion;
    }

    /// <summary>
    /// Increments the last dot-separated part of the old display version, e.g. '1.2.9' becomes
    /// '1.2.10'. A non-numeric last part makes int.Parse throw FormatException.
    /// </summary>
    public void UpdateAppShowVersion(VersionData old)
    {
        string[] showAppVers = old.appShowVersion.Split(GAP_SHOW_VERSION);
        //上一次发布x.x.N 
        showAppVers[showAppVers.Length - 1] = (int.Parse(showAppVers[showAppVers.Length - 1]) + 1).ToString();//N+1
        appShowVersion = string.Join(GAP_SHOW_VERSION.ToString(), showAppVers);
    }
    public void RevertAppShowVersion(VersionData old)
    {
        appShowVersion = old.appShowVersion;
    }
    /// <summary>
    /// A freshly constructed old keeps its update number and a parsed one adds 1, e.g. parsed 7
    /// gives 8. With updateApp the display version is built from this instance's appShowVersion, so
    /// UpdateAppShowVersion must run first, e.g. '1.3' gives '1.3.0'.
    /// </summary>
    public void UpdateVersion(VersionData old, bool forceApp, bool updateApp)
    {
        //发布app后清空upVersions and sizes
        updateVersion = (old.initVersioned ? old.updateVersion : old.updateVersion + 1);
        if (forceApp)
        {
            _upVersions = new List<int>();
            _upVersionsSize = new List<long>();
        }
        else
        {//增量更新
            // Shares old's list objects rather than copying them, so a later AddVersionSize on
            // either instance shows in both; Clone copies instead.
            _upVersions = old._upVersions;
            _upVersionsSize = old._upVersionsSize;
        }
        //大于app版本后，修改为appshow.0
        //小升级在原基础上x.x.y->x.x.y+1
        if (updateApp)
        {
            updateShowVersion = appShowVersion;
            updateShowVersion += ".0";
        }
        else
        {
            // Same last-part increment as UpdateAppShowVersion, applied only when old was parsed,
            // e.g. '1.0.4' becomes '1.0.5'.
            string[] showUpdateVers = old.updateShowVersion.Split(GAP_SHOW_VERSION);
            //上一次发布x.x.N 、
            showUpdateVers[showUpdateVers.Length - 1] =
                (int.Parse(showUpdateVers[showUpdateVers.Length - 1]) + (old.initVersioned ? 0 : 1)).ToString();//N、 +1
            updateShowVersion = string.Join(GAP_SHOW_VERSION.ToString(), showUpdateVers);
        }
    }
    /// <summary>
    /// data规则，
    /// 1、所有需要修改的internal参数，写入data
    /// 2、新安装用户，直接按照服务器配置，下载整包。
    /// 3、所有VersionAsset资源都不进入初始化data，以免每次服务器构建需要clear内存
    /// </summary>
    /// <returns></returns>
    public string GetData()
    {
        // Field order is platform, appVersion, appShowVersion, versions, updateShowVersion,
        // versionCode, an empty field, then needBigPatchVersion=bigPatchSize, so a new instance
        // gives 'default;1;1.0;1;1.0.0;1;;=0;'. SetData reads the empty field as apkUrl and skips
        // it.
        var data = new StringBuilder();
        data.Append(platform).Append(AssetConst.FLG_GAP);
        data.Append(appVersion).Append(AssetConst.FLG_GAP);
        data.Append(appShowVersion).Append(AssetConst.FLG_GAP);
        int imax = _upVersions.Count;
        // With patches listed, field 3 holds 'version=size' items, e.g. '5=100,6=200'; otherwise
        // it holds updateVersion alone, which SetData reads as one version of size 0.
        if (imax > 0)
        {
            for (int i = 0; i < imax; i++)
            {
                if (i != 0)
                    data.Append(AssetConst.FILE_GAP);
                data.Append(_upVersions[i]).Append(AssetConst.VERSION_SIZE_GAP).Append(_upVersionsSize[i]);
            }
        }
        else
        {
            data.Append(updateVersion);
        }
        data.Append(AssetConst.FLG_GAP);
        data.Append(updateShowVersion).Append(AssetConst.FLG_GAP);
        data.Append(versionCode).Append(AssetConst.FLG_GAP);
        data.Append(AssetConst.FLG_GAP);//预留给 needBigPatchVersion 的新加位
        data.Append(needBigPatchVersion).Append(AssetConst.VERSION_SIZE_GAP);
        data.Append(bigPatchSize).Append(AssetConst.FLG_GAP);
        return data.ToString();
    }

    /// <summary>
    /// Appends the parsed versions to the existing lists without clearing them, sets updateVersion
    /// to the last one listed and returns this instance. For example, '5=100,6=200' adds both and
    /// sets 6; fewer than five fields makes indexing throw.
    /// </summary>
    public VersionData SetData(string str)
    {
        string[] data = str.Split(AssetConst.FLG_GAP);
        platform = data[0];
        appVersion = int.Parse(data[1]);
        appShowVersion = data[2];
        var allVersions = data[3].Split(AssetConst.FILE_GAP);
        for (int i = allVersions.Length, k = 0; k < i; k++)
        {
            string[] upsize = allVersions[k].Split(AssetConst.VERSION_SIZE_GAP);
            int versionNumer = int.Parse(upsize[0]);
            long size = upsize.Length > 1 ? long.Parse(upsize[1]) : 0;
            if (k == (i - 1))
            {
                updateVersion = versionNumer;
            }
            AddVersionSize(versionNumer, size);
        }
        updateShowVersion = data[4];
        if ((data.Length > 5) && (!string.IsNullOrEmpty(data[5])))
        {
            versionCode = data[5];
        }
        initVersioned = false;
        if ((data.Length > 6) && (!string.IsNullOrEmpty(data[6])))
        {
            apkUrl = data[6];
        }
        if ((data.Length > 7) && (!string.IsNullOrEmpty(data[7])))
        {
            var temp = data[7].Split(AssetConst.VERSION_SIZE_GAP);
            needBigPatchVersion = temp[0];
            // The '=0' written by GetData gives an empty needBigPatchVersion and size 0; a field
            // without '=' makes temp[1] throw.
            bigPatchSize = long.Parse(temp[1]);
        }
        return this;
    }


    /// <summary>
    /// 添加直接升级的列表
    /// </summary>
    /// <param name="versionNumver"></param>
    /// <param name="size"></param>
    public void AddVersionSize(int versionNumver, long size)
    {
        // A version already present is logged and skipped, so its size is ignored and the two
        // lists stay aligned.
        if (_upVersions.IndexOf(versionNumver) != -1)
        {
            Debug.LogError("versionNumver exist:" + versionNumver);
            return;
        }
        _upVersions.Add(versionNumver);
        _upVersionsSize.Add(size);
    }
    /// <summary>
    /// For versions [5,6,7], 6 gives 7, while 7 (the last) or an unlisted 4 give -1.
    /// </summary>
    public int GetNextVersion(int versionNumver)
    {
        //-1 find
        int index = _upVersions.IndexOf(versionNumver);
        //last updateversion 
        if ((index < 0) || index >= _upVersions.Count - 1)
        {
            return -1;
        }
        return _upVersions[index + 1];
    }

    public int GetLastVersion()
    {
        return _upVersions[_upVersions.Count - 1];
    }

    /// <summary>
    /// Sums the sizes of the patches after the given one, e.g. versions [5,6,7] with sizes
    /// [10,20,30] give 50 from 5; the last version or an unlisted one gives 0.
    /// </summary>
    public long GetUpdateVersionSize(int versionNumver)
    {
        int index = _upVersions.IndexOf(versionNumver);
        if (index == -1)
        {
            index = _upVersions.Count - 1;
        }
        long size = 0;
        for (int i = index + 1; i < _upVersions.Count; i = i + 1)
        {
            size += _upVersionsSize[i];
        }
        return size;
    }


    /// <summary>
    /// 从打包的Resources/buildTime.txt获取打包时间
    /// </summary>
    public void SetVersionTime()
    {
        // Loads only while versionTime is empty. Resources.Load returns null for a missing
        // 'buildTime' asset, and reading .text then throws NullReferenceException.
        if (versionTime != "") return;
        versionTime = Resources.Load<TextAsset>("buildTime").text;
    }

    public string GetVersionTime()
    {
        if (versionTime == "")
            SetVersionTime();
        return versionTime;
    }

    /// <summary>
    /// Copies both version lists so the clone can change them independently. The initializer can
    /// set the private setters because it runs inside the class.
    /// </summary>
    public VersionData Clone()
    {
        return new VersionData()
        {
            platform = platform,
            appVersion = appVersion,
            appShowVersion = appShowVersion,
            updateVersion = updateVersion,
            updateShowVersion = updateShowVersion,
            _upVersions = new List<int>(_upVersions),
            _upVersionsSize = new List<long>(_upVersionsSize),
            initVersioned = initVersioned,
            versionCode = versionCode,
            versionTime = versionTime,
            apkUrl = apkUrl,
            needBigPatchVersion = needBigPatchVersion,
            bigPatchSize = bigPatchSize
        };
    }
}
