/*
 * Keeps a persistent key–value store of strings, ints and floats in memory and mirrors it to a
 * JSON file under the local cache folder. Values are held as strings in a two-level table. The
 * outer key is the DataType number as text ("0", "1", "2") and the inner key is the caller's key,
 * so one key can hold a separate value for each type. Every accessor first calls
 * InitPlayerPrefsDic, which loads the file once on first use. Each Set and each DeleteKey then
 * rewrites the whole file through SavePlayerPrefsDic.
 */
using BELMETO.LitJson;
using Core;
using System;
using System.Collections.Generic;

public static class PlayerPrefs
{
    /// <summary>
    /// Set to true at the start of the first load, before the file is read, so later calls skip
    /// loading; setting it back to false makes the next access read the file again.
    /// </summary>
    public static bool isInited = false;

    public enum DataType
    {
        String = 0,
        Int = 1,
        Float = 2,
    }

    private static readonly string pcPlayerPrefsFilePath = AssetConst.localCacheURI + "playerPrefs";

    private static Dictionary<string, Dictionary<string, string>> playerPrefsDic = new Dictionary<string, Dictionary<string, string>>();

    #region PublicFunc

    public static void SetInt(string key, int value)
    {
        SetPlayerPrefs(DataType.Int, key, value.ToString());
    }

    /// <summary>
    /// Reads only the Int table, so a key stored with SetString or SetFloat gives defaultValue
    /// here; a stored empty string also gives defaultValue, and int.Parse throws on text that is
    /// not an integer.
    /// </summary>
    public static int GetInt(string key, int defaultValue = 0)
    {
        string value = GetPlayerPrefs(DataType.Int, key);
        if (string.IsNullOrEmpty(value))
        {
            return defaultValue;
        }
        return int.Parse(value);
    }

    /// <summary>
    /// 这里只设置String
    /// </summary>
    public static void SetString(string key, string value)
    {
        SetPlayerPrefs(DataType.String, key, value);
    }

    public static string GetString(string key, string defaultValue = "")
    {
        string value = GetPlayerPrefs(DataType.String, key);
        if (string.IsNullOrEmpty(value))
        {
            return defaultValue;
        }
        return value;
    }

    /// <summary>
    /// 这里只设置Float
    /// </summary>
    public static void SetFloat(string key, float value)
    {
        // The float goes out through ToString and comes back through float.Parse, both of which
        // use the current culture.
        SetPlayerPrefs(DataType.Float, key, value.ToString());
    }

    public static float GetFloat(string key, float defaultValue = 0)
    {
        string value = GetPlayerPrefs(DataType.Float, key);
        if (string.IsNullOrEmpty(value))
        {
            return defaultValue;
        }
        return float.Parse(value);
    }

    /// <summary>
    /// Only the in-memory table is emptied; nothing is written to the file here.
    /// </summary>
    public static void DeleteAll()
    {
        playerPrefsDic.Clear();
    }

    public static void DeleteKey(string key)
    {
        m_DeleteKey(key);
    }

    /// <summary>
    /// True if the key exists in any of the type tables, whatever type it was stored with.
    /// </summary>
    public static bool HasKey(string key)
    {
        return m_HasKey(key);
    }

    public static void Save()
    {
        SavePlayerPrefsDic();
    }
    #endregion

    #region PrivateFunc
    /// <summary>
    /// Example: SetInt("vol", 3) uses table key "1"; if there is no Int table yet, one is created
    /// as {"vol":"3"}, otherwise the entry is added or overwritten, and then the full table is
    /// written to the file.
    /// </summary>
    private static void SetPlayerPrefs(DataType dataType, string key, string val)
    {
        InitPlayerPrefsDic();
        string idx = ((int)dataType).ToString();
        if (playerPrefsDic.ContainsKey(idx))
        {
            Dictionary<string, string> valList = playerPrefsDic[idx];
            if (valList.ContainsKey(key))
            {
                valList[key] = val;
            }
            else
            {
                valList.Add(key, val);
            }
        }
        else
        {
            playerPrefsDic.Add(idx, new Dictionary<string, string>() {
                {
                     key , val
                }
            });
        }
        SavePlayerPrefsDic();
    }

    /// <summary>
    /// Returns an empty string when the type table or the key is missing, which the public getters
    /// turn into their default value.
    /// </summary>
    private static string GetPlayerPrefs(DataType dataType, string key)
    {
        InitPlayerPrefsDic();
        string idx = ((int)dataType).ToString();
        if (!playerPrefsDic.ContainsKey(idx))
            return "";
        if (!playerPrefsDic[idx].ContainsKey(key))
            return "";
        return playerPrefsDic[idx][key];
    }

    private static bool m_HasKey(string key)
    {
        InitPlayerPrefsDic();
        foreach (var item in playerPrefsDic)
        {
            if (item.Value.ContainsKey(key))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Removes the key from every type table, then rewrites the file.
    /// </summary>
    private static void m_DeleteKey(string key)
    {
        InitPlayerPrefsDic();
        foreach (Dictionary<string, string> valList in playerPrefsDic.Values)
        {
            for (int j = 0; j < valList.Count; j++)
            {
                if (valList.ContainsKey(key))
                {
                    if (valList[key] != null)
                    {
                        valList.Remove(key);
                    }
                }
            }
        }
        SavePlayerPrefsDic();
    }

    private static void SavePlayerPrefsDic()
    {
        InitPlayerPrefsDic();
        string json = JsonMapper.ToJson(playerPrefsDic);
        FileTool.WriteAllText(pcPlayerPrefsFilePath, json);
    }

    /// <summary>
    /// The body runs only once. If the file is missing, it is created holding the current table as
    /// JSON; otherwise the file's JSON replaces the table, and a null parse result keeps the
    /// existing table.
    /// </summary>
    private static void InitPlayerPrefsDic()
    {
        if (!isInited)
            isInited = true;
        else
            return;

        if (!FileTool.IsExistFile(pcPlayerPrefsFilePath))
        {
            string json = JsonMapper.ToJson(playerPrefsDic);
            FileTool.WriteAllText(pcPlayerPrefsFilePath, json);
        }
        else
        {
            string val = FileTool.ReadAllText(pcPlayerPrefsFilePath);
            Dictionary<string, Dictionary<string, string>> temp = null;
            temp = JsonMapper.ToObject<Dictionary<string, Dictionary<string, string>>>(val);
            if (temp != null)
               playerPrefsDic = temp;
        }
    }
    #endregion
}
