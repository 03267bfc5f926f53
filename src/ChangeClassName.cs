/*
 * Translates class names through a string-to-string map read as JSON from the local streaming
 * folder, but only when GameConfig.instance.isMaJiaBao is set; otherwise every name passes through
 * unchanged. InitClassNameMapFiles must run before lookups see any entries. CreatMapFileToBundel
 * copies the map file from the cache folder into the streaming folder.
 */
using BELMETO.LitJson;
using System.Collections.Generic;
using UnityEngine;

public class ChangeClassName
{
    private static Dictionary<string, string> changeClassNameMapDic = new Dictionary<string, string>();

    public static void InitClassNameMapFiles()
    {
        // Cleared first so that a disabled flag or a missing or empty file leaves no earlier
        // entries; a non-empty file replaces the whole dictionary.
        changeClassNameMapDic.Clear();

        if (!GameConfig.instance.isMaJiaBao)
        {
            return;
        }

        string path = AssetConst.AbsolutePathPrefix;
        string localStreamingPath = AssetConst.localStreamURI;

        string confValue = Core.FileTool.GetFileContent(path + localStreamingPath + AssetConst.changeClassNameFileName, "");
        if (!string.IsNullOrEmpty(confValue))
        {
            changeClassNameMapDic = JsonMapper.ToObject<Dictionary<string, string>>(confValue);
        }
    }

    public static string GetNameByClassNameMapDic(string className)
    {
        if (!GameConfig.instance.isMaJiaBao)
        {
            return className;
        }

        if (changeClassNameMapDic.ContainsKey(className))
        {
            return changeClassNameMapDic[className];
        }
        else
        {
            return className;
        }
    }

    //建立映射表到资源站
    public static void CreatMapFileToBundel()
    {
        string oldFilePath = AssetConst.localCacheURI + AssetConst.changeClassNameFileName;
        string newFilePath = AssetConst.localStreamURI + AssetConst.changeClassNameFileName;
        Core.FileTool.Copy(oldFilePath, newFilePath, true);
    }

}
