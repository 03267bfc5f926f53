/*
 * Downloads a JSON config from a url, retrying on failure, and turns its "l" array into a table of
 * LoadBgInfo entries keyed by id. The single shared instance keeps that table, so GetGameBgInfo
 * returns an entry only after a LoadConfig call has parsed a response; before that, or when the
 * current game id has no entry, it returns null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using BELMETO.LitJson;

/// <summary>
/// 加载背景图片信息
/// </summary>
public class LoadBgInfo
{
    /// <summary>
    /// Holds one parsed "l" item: its qyq_id, qyq_type and qyq_route values; only ID can be changed
    /// after construction.
    /// </summary>
    private int Id = 0;
    private int type = 0;
    private string res = null;

    public LoadBgInfo(int Id, int type, string res)
    {
        this.Id = Id;
        this.type = type;
        this.res = res;
    }

    public int ID
    {
        set
        {
            this.Id = value;
        }
        get
        {
            return Id;
        }
    }

    public string Path
    {
        get
        {
            return res;
        }
    }

    public int Type
    {
        get
        {
            return type;
        }
    }

    public override string ToString()
    {
        return string.Format("id = {0},type = {1},path = {2}", Id, Type, res);
    }

    /// <summary>
    /// Logs only the tag; the id, type and path are not printed here, ToString gives those.
    /// </summary>
    public void print(string tag)
    {
        UnityEngine.Debug.Log("LoadBgInfo:print() tag:" + tag);
    }

}

public class AppConfigInfo
{
    /// <summary>
    /// Created by Instance on first access and reused afterwards.
    /// </summary>
    private static AppConfigInfo m_appConfig = null;
    private int m_iNeedShield = 0;
    private List<int> m_hongbaoList;
    
    private string defaultConfig = "{\"IsNeedShield\": 0,\"HongBao\": []}";

    //加载登录背景资源
    private Dictionary<int, LoadBgInfo> m_LoadBagRes;

    /// <summary>
    /// Counts failed downloads on this instance; it is not cleared in this class, so failures from
    /// earlier LoadConfig calls count toward the limit of three.
    /// </summary>
    private int m_errorCount = 0;

    private AppConfigInfo()
    {
    }

    public static AppConfigInfo Instance
    {
        get
        {
            if (m_appConfig == null)
            {
                m_appConfig = new AppConfigInfo();
            }
            return m_appConfig;
        }
    }

    public delegate void AppConfigCom(bool bSuccess);
    public void LoadConfig(string url, AppConfigCom com)
    {

        UnityEngine.Debug.Log("AppConfigInfo LoadConfig url=" + url);
        Engine.instance.httpLoader.Loader(
            url,
            (www) =>
            {
                UnityEngine.Debug.Log("AppConfigInfo LoadConfig url");
                // A transport error or an empty body both count as a failure. The first two
                // failures request the same url again with the same callback; the third calls
                // com(false) and stops.
                if (www.error != null || string.IsNullOrEmpty(www.downloadHandler.text))
                {
                    m_errorCount++;
                    Debug.LogError("AppConfigInfo LoadConfig error=" + www.error + ",url:" + url);
                    if (m_errorCount >= 3)
                    {
                        if (com != null)
                        {
                            com(false);
                        }
                    }
                    else
                    {
                        LoadConfig(url, com);
                    }
                    return;
                }

                // Parsing runs before com(true), so the callback can already read GetGameBgInfo.
                ParsingConfigBgInfo(www.downloadHandler.text);
                if (com != null)
                {
                    com(true);
                }
            }
            );

    }

    private void ParsingConfigBgInfo(string content)
    {
        Debug.Log("AppConfigInfo ParsingConfigInfo content=" + content);
        // Each parse replaces the whole table, dropping entries from an earlier load.
        m_LoadBagRes = new Dictionary<int, LoadBgInfo>();

        JsonData js = JsonMapper.ToObject(content);
        JsonData list = js["l"];
        if (list != null && list.IsArray)
        {
            foreach (JsonData item in list)
            {
                // int.Parse throws on a non-numeric id or type, and Add throws if two items share
                // a qyq_id.
                int Id = int.Parse(item["qyq_id"].ToString());
                int type = int.Parse(item["qyq_type"].ToString());
                string res = item["qyq_route"].ToString();
                LoadBgInfo loadInfo = new LoadBgInfo(Id, type, res);
                m_LoadBagRes.Add(Id, loadInfo);
            }
        }
    }

    /// <summary>
    /// 选区获取游戏信息
    /// </summary>
    /// <returns></returns>
    public LoadBgInfo GetGameBgInfo()
    {
        // The id comes from GameConfig on WebGL and from the SDK on other platforms, and is then
        // looked up in the parsed table.
        int qyId = 0;
        if (Application.platform == RuntimePlatform.WebGLPlayer)
        {
            qyId = GameConfig.instance.gameID;
        }
        else
        {
            qyId = SDKHelper.instance.GetGameId();
        }

        if (m_LoadBagRes != null && m_LoadBagRes.ContainsKey(qyId))
        {
            return m_LoadBagRes[qyId];
        }
        else
        {
            return null;
        }
    }
}
