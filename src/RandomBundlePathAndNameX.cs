/*
 * Maps bundle paths to randomized names and keeps that map in a file. At build time,
 * InitBeforeRandom resets state and loads a word list, RandomPathAndFileName returns the stored
 * name for a path or generates a new hash-based one through GetNewFileNameAndPath, and
 * InitAfterRandom writes the map back and clears it. The CreatMapFile methods then copy or move
 * the map file into streaming assets or the bundle folder. At run time, GetRandomBudelMapFile
 * loads the map into _fileDeMappingDic, which GetRandomPathByPath and GetPathByRandomPath consult
 * forward and backward. All state is static and shared between calls.
 */
using Core;
using Core.Utilities;
using BELMETO.LitJson;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class RandomBundlePathAndNameX
{
    static List<string> randomStrList = new List<string>();
    /// <summary>
    /// Limits for the word-based generator, each used as the exclusive upper bound of the integer
    /// UnityEngine.Random.Range. So 2 yields 0 or 1 folder levels, 3 yields 1 or 2 words per name,
    /// 10 yields 1 to 9 files per folder and 5 yields 0 to 4 subfolders.
    /// </summary>
    static int randomFolderFloorMaxNum = 2;
    static int randomNameMaxNum = 3;
    static int randomFileMaxNumInSameDirc = 10;
    static int randomFloderMaxNumInSameDirc = 5;
    /// <summary>
    /// Prefix joined to every hashed path; InitBeforeRandom falls back to AssetConst.bundleDir when
    /// it is empty.
    /// </summary>
    static string m_bundleDir = "";
    public static void SetBundleDir(string bundleDir)
    {
        m_bundleDir = bundleDir;
    }


    /// <summary>
    /// Build-time map from an extension-less source path to its randomized path. Values must stay
    /// unique, which both generators enforce by retrying.
    /// </summary>
    public static Dictionary<string, string> changeFileDic = new Dictionary<string, string>();
    /// <summary>
    /// Marks that the build-time map file has been consulted since InitBeforeRandom; it also gates
    /// saving in InitAfterRandom.
    /// </summary>
    static bool isReadedMapFileAtCreatApk = false;
    public static bool isReadedMapFileAtGetAsset = false;
    /// <summary>
    /// Run-time map loaded by GetRandomBudelMapFile. It is empty until then, so lookups return
    /// their input unchanged.
    /// </summary>
    static Dictionary<string, string> _fileDeMappingDic = new Dictionary<string, string>();
    /// <summary>
    /// State for the word-based generator: the current folder, how many more files go into it, and
    /// the index that RandomFolderNameForWords walks backward through randomFloderPathList.
    /// </summary>
    static string curFolderPath = "";
    static int curRandomFileNumInSameDirc = 1;
    static List<string> randomFloderPathList = new List<string>();
    static int curRandomFolderCell = 1;

    public static void InitBeforeRandom()
    {
        randomStrList.Clear();
        changeFileDic.Clear();
        curFolderPath = "";
        curRandomFileNumInSameDirc = 1;
        curRandomFolderCell = 1;
        randomFloderPathList.Clear();
        if (string.IsNullOrEmpty(m_bundleDir))
        {
            m_bundleDir = AssetConst.bundleDir;
        }

        string allText = FileTool.ReadAllText(AssetConst.RandomBundelPathAndNameStrFile, null);
        if (allText == null)
        {
            Debug.Log(string.Format(" InitBeforeRandom : {0} is not exist!", AssetConst.RandomBundelPathAndNameStrFile));
            return;
        }
        // Carriage returns, tabs and newlines become '|' separators, so the word file can use any
        // of them.
        allText = allText.Replace("\r", "|").Replace("\t", "|").Replace("\n", "|");
        string[] splitStringArr = allText.Split('|');

        Debug.Log(allText);
        if (randomStrList.Count < 1)
        {
            foreach (string oriWord in splitStringArr)
            {
                // Spaces are stripped, words shorter than 2 characters are dropped and the rest
                // are normalized to one leading capital, so "hELLO" becomes "Hello" and "a" is
                // skipped. A word that repeats after normalizing is kept once.
                string word = oriWord.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                if (word.Length >= 2)
                {
                    //首字母大写 其他字母小写
                    word = string.Format("{0}{1}", word.Substring(0, 1).ToUpper(), word.Substring(1, word.Length - 1).ToLower());
                    if (!randomStrList.Contains(word))
                    {
                        randomStrList.Add(word);
                    }

                }
            }
        }

        if (randomStrList.Count < 1)
        {
            Debug.LogError(" RandomBundlePathAndNameX.InitBeforeRandom 随机的单词列表为空 ！！");
        }
        // Forces the next RandomPathAndFileName call to reload the map file.
        isReadedMapFileAtCreatApk = false;
    }

    /// <summary>
    /// 缓存文件夹 是否存在 PelteRel_RandomPathAndName.txt 文件
    /// </summary>
    public static bool IsExistMapFileInCache()
    {
        return FileTool.IsExistFile(IOSBundleToXXTea.GetHXConfigFilePath(AssetConst.RandomBundelMapFileName));
    }

    public static bool IsExistMapFileInStreamingAssets()
    {
        return FileTool.IsExistFile(AssetConst.localStreamURI + AssetConst.RandomBundelMapFileName);
    }

    //isReCreateMapFile true 每次打包需要重刷 PelteRel_RandomPathAndName.txt 文件，false not

    public static string RandomPathAndFileName(string path, bool isReCreateMapFile)
    {
        // The path must contain a '.'. Everything from the first one on is cut, so
        // "ui/main.prefab" and "ui/main.bytes" both become the key "ui/main".
        path = path.Substring(0, path.IndexOf('.'));
        // On the first call after InitBeforeRandom, loads the stored map from the config cache
        // unless recreation was requested. In that case the map starts from whatever changeFileDic
        // already holds, which is empty after InitBeforeRandom.
        if (isReadedMapFileAtCreatApk == false)
        {
            string filePath = IOSBundleToXXTea.GetHXConfigFilePath(AssetConst.RandomBundelMapFileName);
            if (FileTool.IsExistFile(filePath) && (isReCreateMapFile == false))
            {
                byte[] xxBytes1 = FileTool.ReadBytesFromFile(filePath);
                changeFileDic = JsonMapper.ToObject<Dictionary<string, string>>(Encoding.UTF8.GetString(xxBytes1));
            }
            isReadedMapFileAtCreatApk = true;
        }

        // A known path always gets its stored name, so names stay stable across builds while the
        // map file is kept; an unknown path gets a new name, which is recorded.
        if (changeFileDic.ContainsKey(path))
        {
            return changeFileDic[path];
        }
        else
        {
            if (isReCreateMapFile)
            {
                string newFileNameAndPath = GetNewFileNameAndPath(path);
                changeFileDic.Add(path, newFileNameAndPath);
                return changeFileDic[path];
            }
            string newFileNameAndPath2 = GetNewFileNameAndPath(path);
            changeFileDic.Add(path, newFileNameAndPath2);
            return newFileNameAndPath2;
        }
    }


    
    public static void InitAfterRandom()
    {
        // Saves only when RandomPathAndFileName ran since InitBeforeRandom; the map is cleared
        // either way.
        if (isReadedMapFileAtCreatApk)
        {
            string s = JsonMapper.ToJson(changeFileDic);
            IOSBundleToXXTea.SaveFileToHXConfigFile(AssetConst.RandomBundelMapFileName, s);
        }

        isReadedMapFileAtCreatApk = false;
        randomStrList.Clear();
        changeFileDic.Clear();
    }


    //打包到StreamingAssets/PelteRel_RandomPathAndName.txt
    public static void CreatMapFileToStreamFiles()
    {
        string filePath = IOSBundleToXXTea.GetHXConfigFilePath(AssetConst.RandomBundelMapFileName);
        string descFilePath = AssetConst.localStreamURI + AssetConst.RandomBundelMapFileName;

        // With IOS_Assets_MaJiaBao set, the map goes through a text read and Util.WriteTextByPath
        // instead of a plain copy that overwrites the target.
        if (AssetConst.IOS_Assets_MaJiaBao == true)
        {
            string allText = FileTool.ReadAllText(filePath, null);
            Util.WriteTextByPath(descFilePath, allText);
        }
        else
        {
            FileTool.Copy(filePath, descFilePath, true);
        }
    }

    /// <summary>
    /// Moves the config-cache map into the bundle folder, under its own name suffixed with "_" and
    /// build_time.
    /// </summary>
    public static void CreatMapFileToBundel(string build_time)
    {
        IOSBundleToXXTea.MoveHXConfigFileToFile(AssetConst.RandomBundelMapFileName, m_bundleDir + AssetConst.RandomBundelMapFileName + "_" + build_time);
    }

    //把路径映射为随机路径
    public static string GetRandomPathByPath(string path)
    {
        // Returns the mapped name, or the path itself when it is unmapped; the only other effect
        // is setting isReadedMapFileAtGetAsset.
        if (_fileDeMappingDic.ContainsKey(path))
        {
            return _fileDeMappingDic[path];
        }
        if (isReadedMapFileAtGetAsset == false)
        {
            isReadedMapFileAtGetAsset = true;
        }
        return path;
    }


    //根据随机路径反推的真实路径
    public static string GetPathByRandomPath(string value)
    {
        // Reverse lookup by linear scan. If several keys share a value, the first one enumerated
        // wins, and an unknown value comes back unchanged.
        if (_fileDeMappingDic.ContainsValue(value))
        {
            foreach (KeyValuePair<string, string> item in _fileDeMappingDic)
            {
                if (value == item.Value)
                {
                    return item.Key;
                }
            }
        }
        return value;
    }

    //bundle资源路径的映射表
    public static void GetRandomBudelMapFile(bool isCache = false)
    {
        // Reads from streaming assets by default, or from the config cache when isCache is true;
        // the XXTea reader is used only for the streaming copy. Empty content leaves the previous
        // map in place.
        string basePath = AssetConst.AbsolutePathPrefix + AssetConst.localStreamURI;

        string path = basePath + AssetConst.RandomBundelMapFileName;
        if (isCache)
        {
            path = IOSBundleToXXTea.GetHXConfigFilePath(AssetConst.RandomBundelMapFileName);
        }
        string content = "";
        if (AssetConst.IOS_Assets_UseXXtea && isCache == false)
        {
            content = Util.ReadTextByPath(path, false);
        }
        else
        {
            content = FileTool.GetFileContent(path, "");
        }

        if (!string.IsNullOrEmpty(content))
        {
            _fileDeMappingDic = JsonMapper.ToObject<Dictionary<string, string>>(content);
        }
    }

    #region 18112016旧的随机路径和名称算法
    public static List<string> usedNames = new List<string>();

    /// <summary>
    /// Builds the folder path and file name from hashes of the source. The name hashes the file at
    /// filePath plus ".unity3d", and the folders hash each path prefix. If the result is already a
    /// value in changeFileDic, both parts are rebuilt, with the name then hashing filePath without
    /// ".unity3d". Backslashes end up as forward slashes.
    /// </summary>
    public static string GetNewFileNameAndPath(string filePath)
    {
        string name = RandomNameByArray(filePath + ".unity3d", true);
        string floder = RandomFloderPath(filePath);
        string newPath = "";
        if (string.IsNullOrEmpty(floder))
        {
            newPath = name;
        }
        else
        {
            newPath = string.Format("{0}/{1}", floder, name);
        }

        int index = 0;
        while (changeFileDic.ContainsValue(newPath))
        {
            name = RandomNameByArray(filePath, true);
            floder = RandomFloderPath(filePath + ".unity3d");
            if (string.IsNullOrEmpty(floder))
            {
                newPath = name;
            }
            else
            {
                newPath = string.Format("{0}/{1}", floder, name);
            }
            index++;
        }

        newPath = newPath.Replace("\\", "/");
        return newPath;

    }

    /// <summary>
    /// Turns every segment before the last "/"-separated part into a hashed name of its full
    /// prefix. For example, "ui/panel/main" gives RandomNameByArray("ui") + "/" +
    /// RandomNameByArray("ui/panel"), while a path without "/" gives an empty string, so the file
    /// lands at the root.
    /// </summary>
    public static string RandomFloderPath(string filePath)
    {
        string backFloderPath = "";
        string[] floders = filePath.Split("/");
        string floderPath = "";
        int filePathArrLen = floders.Length;
        int floderIndex = 0; //去除最后一个字符,最后一个是文件
        foreach (string item in floders)
        {
            floderIndex++;

            if (floderIndex >= filePathArrLen)
            {
                break;
            }

            if (string.IsNullOrEmpty(backFloderPath))
            {
                backFloderPath = item.Replace("//", "/");
                floderPath = RandomNameByArray(backFloderPath, false);
            }
            else
            {
                backFloderPath = (backFloderPath + "/" + item).Replace("//", "/"); ;
                floderPath += "/" + RandomNameByArray(backFloderPath, false);
                floderPath = floderPath.Replace("//", "/");
            }
        }
        return floderPath;
    }

    public static string RandomNameByArray(string filePath, bool isFile = true)
    {
        // Folders hash the path string and files hash the file contents through Util.md5file, both
        // after m_bundleDir is prefixed.
        filePath = (m_bundleDir + filePath).Replace("//","/");

        string hashCode = "";

        if (isFile == false)
        {
            hashCode = Util.md5(filePath);
        }
        else
        {
            hashCode = Util.md5file(filePath);
        }

        // buildTimeOri salts every hash. It is set on the first call and redrawn when Next(0, 100)
        // exceeds m_randomFlag, i.e. on 98 or 99, about 2 calls in 100. The new value is the
        // millisecond timestamp times a number from 1000 to 9998.
        int randomFlag = new System.Random().Next(0, 100);
        if (buildTimeOri == 0 || (randomFlag > m_randomFlag))
        {
            int _randomNumberBeforeBuildTime = new System.Random().Next(1000, 9999);
            buildTimeOri = Util.GetTimeStampMs() * _randomNumberBeforeBuildTime;
        }

        string buildTimeStr = buildTimeOri.ToString();

        string oriStr = "";
        // Each character of the salt becomes the two-digit hex of its char code; for example, '5'
        // (code 53) gives "35". The result is then left-padded with '0' to at least 32 characters.
        for (int i = 0; i < buildTimeStr.Length; i++)
        {
            oriStr += System.Convert.ToString((int)buildTimeStr[i], 16).PadLeft(2, '0');
        }
        oriStr = oriStr.PadLeft(32, '0');
        hashCode = hashCode.PadLeft(32, '0');
        string hashCode2 = "";
        // Adds salt and hash digit by digit without carrying, writing each sum in hex. A sum up to
        // 15 takes one digit and a larger one takes two: 'a'+'3' = 13 gives "d" but 'f'+'3' = 18
        // gives "12". So hashCode2 is at least as long as the hash.
        for (int i = 0; i < hashCode.Length; i++)
        {
            var a = System.Convert.ToInt32(hashCode[i].ToString(), 16);
            var b = System.Convert.ToInt32(oriStr[i].ToString(), 16);
            var r = a + b;
            hashCode2 += System.Convert.ToString(r, 16);
        }
        hashCode2 = hashCode2.ToUpper();
        string hashCode3 = "";
        // Keeps characters 0 through 32, at most 33. Folder names get a '-' before characters 8,
        // 12, 16 and 20, in the 8-4-4-4 pattern of a GUID.
        for (int i = 0; i < hashCode2.Length; i++)
        {
            if (i > 32)
            {
                break;
            }
            if (isFile == false)
            {
                
                if (i == 8|| i == 12|| i == 16 || i == 20)
                {
                    hashCode3 += "-";
                }

                hashCode3 += hashCode2[i];
                continue;
            }

            hashCode3 += hashCode2[i];
        }

        return hashCode3;
        #endregion
    }


    #region 18112016新的随机路径和名称算法，按照单词随机

    //随机 获取新的文件名，路径，更新全局字典
    static string GetNewFileNameAndPathForWords(string filePath)
    {
        // Counts down the files left for the current folder. At zero, a new quota of 1 to 9 is
        // drawn and curFolderPath is cleared so a fresh folder is picked.
        curRandomFileNumInSameDirc--;
        if (curRandomFileNumInSameDirc <= 0)
        {
            curRandomFileNumInSameDirc = UnityEngine.Random.Range(1, randomFileMaxNumInSameDirc);
            curFolderPath = "";
        }

        string name = RandomNameByArrayForWords();
        string floder = "";
        if (string.IsNullOrEmpty(curFolderPath))
        {
            floder = RandomFolderNameForWords();
        }
        else
        {
            floder = curFolderPath;
        }
        string newPath = "";
        if (string.IsNullOrEmpty(floder))
        {
            newPath = name;
        }
        else
        {
            newPath = string.Format("{0}/{1}", floder, name);
        }

        int index = 0;
        // On a collision a new name is drawn. When no folder is current, the retry uses a single
        // random word as the folder rather than RandomFolderNameForWords.
        while (changeFileDic.ContainsValue(newPath))
        {
            name = RandomNameByArrayForWords();

            if (string.IsNullOrEmpty(curFolderPath))
            {
                floder = RandomNameByArrayForWords();
            }
            else
            {
                floder = curFolderPath;
            }

            if (string.IsNullOrEmpty(floder))
            {
                newPath = name;
            }
            else
            {
                newPath = string.Format("{0}/{1}", floder, name);
            }

            index++;
        }

        // A non-empty folder is kept for the rest of the quota. An empty one leaves curFolderPath
        // empty, so the next call draws a folder again.
        if (string.IsNullOrEmpty(curFolderPath))
        {
            curFolderPath = floder;
        }

        newPath = newPath.Replace("\\", "/");
        return newPath;

    }


    //随机 获取随机文件夹名称
    public static string RandomFolderNameForWords()
    {
        string floderPath = "";

        // Walks randomFloderPathList backward one entry per call. When the index drops below 0, a
        // new list is built with 0 or 1 top folder plus 0 to 4 subfolders beneath it, and the
        // index restarts at the last entry. After InitBeforeRandom, the first call moves 1 to 0
        // and, with the list empty, returns ""; the next drops to -1 and rebuilds. If the rebuild
        // draws 0 levels, the index stays at -1 and "" is returned until the next rebuild.
        curRandomFolderCell--;
        if (curRandomFolderCell < 0)
        {
            curRandomFolderCell = 0;
            randomFloderPathList.Clear();
            int floderArrMaxNum = UnityEngine.Random.Range(0, randomFolderFloorMaxNum);

            string randomFolderPath = "";

            for (int i = 0; i < floderArrMaxNum; i++)
            {
                string name = RandomNameByArrayForWords();
                if (string.IsNullOrEmpty(randomFolderPath))
                {
                    randomFolderPath = name;
                }
                else
                {
                    randomFolderPath = string.Format("{0}{1}{2}", randomFolderPath, "/", name);
                }

                int randomFloderNum = UnityEngine.Random.Range(0, randomFloderMaxNumInSameDirc);

                randomFloderPathList.Add(randomFolderPath);
                for (int j = 0; j < randomFloderNum; j++)
                {

                    string _name = randomFolderPath;
                    string _floderPathList = RandomNameByArrayForWords();
                    if (string.IsNullOrEmpty(_name))
                    {
                        _name = _floderPathList;
                    }
                    else
                    {
                        _name = string.Format("{0}{1}{2}", _name, "/", _floderPathList);
                    }

                    randomFloderPathList.Add(_name);
                }

            }

            curRandomFolderCell = randomFloderPathList.Count - 1;
        }

        if (randomFloderPathList.Count > 0)
        {
            floderPath = randomFloderPathList[curRandomFolderCell];
        }
        else
        {
            floderPath = "";
        }

        return floderPath;


    }
    //随机 获取随机文件名
    public static string RandomNameByArrayForWords()
    {
        // Joins 1 or 2 words with "_". The index comes from Range(1, Count - 1), so with three or
        // more words the first and last list entries are never chosen. InitBeforeRandom must have
        // filled randomStrList first.
        int arrMaxNum = UnityEngine.Random.Range(1, randomNameMaxNum);

        string name = "";
        for (int i = 0; i < arrMaxNum; i++)
        {
            string tmp = randomStrList[UnityEngine.Random.Range(1, randomStrList.Count - 1)];

            if (i == 0)
            {
                name = tmp;
            }
            else
            {
                name = string.Format("{0}_{1}", name, tmp);
            }

        }

        return name;
    }
    #endregion

    /// <summary>
    /// Salt shared by all RandomNameByArray calls; 0 means it has not been drawn yet.
    /// </summary>
    static double buildTimeOri = 0;
    /// <summary>
    /// Threshold from 0 to 99 above which RandomNameByArray redraws buildTimeOri.
    /// </summary>
    static int m_randomFlag = 97;
}
