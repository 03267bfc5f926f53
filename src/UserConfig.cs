/// <summary>
/// Stored as one length-prefixed string such as "a:1,b:2", each value URI-escaped.
/// </summary>
public class UserConfig
{
    private static UserConfig instance;

    public static UserConfig GetInstance()
    {
        if (instance == null)
        {
            instance = new UserConfig();
        }
        return instance;
    }

    private string dbPath = "/User/user_config.bytes";
    public System.Collections.Generic.Dictionary<string, string> configDic =
        new System.Collections.Generic.Dictionary<string, string>();

    private UserConfig()
    {
        IOStream ios = IOStream.OpenStream(dbPath, System.IO.FileMode.OpenOrCreate);
        string strcfg = ios.ReadString();
        ios.Close();
        ios.Dispose();
        if (!string.IsNullOrEmpty(strcfg))
        {
            var tempCfgStrList = strcfg.Split(',');
            foreach (var tempStr in tempCfgStrList)
            {
                var temp = tempStr.Split(':');
                // Values are saved escaped, so a ':' or ',' in one survives. Entries whose key
                // contains ':' or ',' do not split into two parts and are dropped. For a repeated
                // key, the first value wins.
                if (temp.Length == 2 && !configDic.ContainsKey(temp[0]))
                {
                    configDic.Add(temp[0], System.Uri.UnescapeDataString(temp[1]));
                }
            }
        }

    }
    public void Save()
    {
        string strcfg = string.Empty;
        bool isFirst = true;
        foreach (var k_v in configDic)
        {
            strcfg += (isFirst ? "" : ",") + k_v.Key + ":" + System.Uri.EscapeDataString(k_v.Value ?? "");
            isFirst = false;
        }
        // OpenOrCreate does not truncate, so a shorter save leaves old bytes behind. Loading reads
        // only as many bytes as the length prefix gives.
        IOStream ios = IOStream.OpenStream(dbPath, System.IO.FileMode.OpenOrCreate);
        ios.WriteString(strcfg);
        ios.Flush();
        ios.Close();
        ios.Dispose();
    }

    public string GetValue(string key)
    {
        var tStr = string.Empty;
        if (configDic.ContainsKey(key))
        {
            tStr = configDic[key];
        }
        return tStr;
    }

    public void SetConfig(string key, string value)
    {
        if (!configDic.ContainsKey(key))
        {
            configDic.Add(key, value);
        }
        else
        {
            configDic[key] = value;
        }
    }

}
