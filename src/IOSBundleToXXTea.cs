/*
 * Rewrites a built asset folder in place, where three AssetConst switches decide whether each file
 * is renamed to a random name, encrypted, and prefixed with a random-length text header.
 * EncryptWithPath sets the shared static state: key bytes, header number range, previous-key infos
 * and the size table. It then walks the tree with EncryptWithFileInfo, writing every result into a
 * sibling Temp folder, and swaps that folder back over the original. A JSON BundleKeyInfos passed
 * in lets a rebuild reuse earlier names, keys and headers. The remaining methods make random
 * strings and copy files to and from a config folder beside the project data path.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;
using System;
using BELMETO.LitJson;
/***************
 * 第三方修改assets
 * 会将 包名（反解时显示）、大小占位符（修改without名字时略过文件，反解时提掉第二行以后）写入文件
***************/
public class IOSBundleToXXTea
{
    /// <summary>
    /// One file's record: its relative path before and after renaming, the new file name, and the
    /// header number and random text written before its bytes.
    /// </summary>
    public class BundleKeyInfo
    {
        public string oldKey;
        public string newKey;
        public string newName;
        public int changeSizeHeadNum;
        public string randStr;
    }
    public class BundleKeyInfos
    {
        public string key;
        public List<BundleKeyInfo> infos;
    }
    //文件名字长度
    public static int nameCount = 5;
    //密钥长度
    public static int keyCount = 7;
    //修改大小写入文件个数
    public static int headSizeNum = 4;

    public static string markStr = "###";
    private static string randNameStr = "";
    private static string bundlePath = "";

    /// <summary>
    /// Defaults only; SetEncryptParam replaces them with 1000 and 9999 when headSizeNum is 4.
    /// </summary>
    private static int randLow = 100;
    private static int randHigh = 999;
    private static Dictionary<string, string> IOSStreamingFileSizes;//临时存储的streamingAssetsIOS的内容

    //ios中替换过名字的路径得重新更换以匹配streamingAssetsIOS
    public static Dictionary<string, string> changeNameDic = new Dictionary<string, string>();
    //修改文件名字文件存储
    public static List<string> fileDirectory = new List<string>();
    //修改文件名，key为文件名
    public static Dictionary<string, string> changeFileDic = new Dictionary<string, string>();
    //文件拷贝到临时文件价，再拷贝会assets
    public static string tempBuildPatch = "";

    private static byte[] keyByte;
    public static bool isBuildWithOldKey = false;
    private static BundleKeyInfos bundleInfos = null;
    private static BundleKeyInfos oldBundleInfos = null;
    
    public static string platformDir = "ixvalix_ios";
    public static List<string> usedNames = new List<string>();
    public static List<string> notChangeSetting = new List<string>()
    {
        AssetConst.CCBBMapFiel ,AssetConst.CCBBMapFiel_Majia,
    };

    public static void EncryptWithPath(string path, string iosBundleKey)
    {
        oldBundleInfos = new BundleKeyInfos();
        oldBundleInfos.infos = new List<BundleKeyInfo>();
        if (!string.IsNullOrEmpty(iosBundleKey))
        {
            // A non-empty argument is parsed as a previous BundleKeyInfos, and files found in it
            // keep their earlier name, key and header.
            bundleInfos = JsonMapper.ToObject<BundleKeyInfos>(iosBundleKey);
            isBuildWithOldKey = true;
        }
        else
        {
            bundleInfos = null;
            isBuildWithOldKey = false;
        }
        fileDirectory.Clear();
        changeFileDic.Clear();


        // Maps relative asset paths to size strings; renamed files have their entry moved to the
        // new key.
        IOSStreamingFileSizes = AssetConst.VerToDic(Util.ReadResourcesText("streamingFiles", true, false));

        bundlePath = path;
        tempBuildPatch = bundlePath + "Temp";

        bool changeSize = AssetConst.IOS_Assets_ChangeSize;
        bool changeName = AssetConst.IOS_Assets_ChangeName;
        bool useXXtea = AssetConst.IOS_Assets_UseXXtea;


        Debug.Log("IOS_Assets_ChangeSize=" + changeSize + ";IOS_Assets_ChangeName=" + changeName + ";IOS_Assets_UseXXtea" + useXXtea);
        if (useXXtea)
        {
            XXTea.StartAESS();
            RandomBundlePathAndNameX.GetRandomBudelMapFile(true);
        }

        if (changeName || changeSize || useXXtea)
        {
            Debug.Log("StartEncrypt:BundlePath=" + bundlePath);
            SetEncryptParam();
            if (isBuildWithOldKey)
            {
                oldBundleInfos.key = bundleInfos.key;
                // Both branches derive keyByte from XXTeaKeyStr; they differ only in the key
                // recorded in oldBundleInfos.
                keyByte = Encoding.Default.GetBytes(AssetConst.XXTeaKeyStr);
            }
            else
            {
                oldBundleInfos.key = AssetConst.XXTeaKeyStr;
                keyByte = Encoding.Default.GetBytes(AssetConst.XXTeaKeyStr);
            }
            DirectoryInfo folder = new DirectoryInfo(path);
            DirectoryInfo[] autodirectorys = folder.GetDirectories("*", SearchOption.AllDirectories);
            // Every output goes under tempBuildPatch, so after the walk the original folder is
            // deleted and replaced by a copy of the temp folder, which is then removed.
            EncryptWithFileInfo(folder.GetFileSystemInfos());
            Directory.Delete(bundlePath.Replace("\\", "/"), true);
            Core.FileTool.CopyFolderTo(tempBuildPatch.Replace("\\", "/"), bundlePath.Replace("\\", "/"));
            Directory.Delete(tempBuildPatch.Replace("\\", "/"), true);
            Debug.Log("EncryptEnd!!!");
        }
        if (useXXtea)
        {
            XXTea.AfterAESS();
            // The map file is written into the rebuilt folder, after the swap.
            XXTea.WirteAessMapFileToStreaming(bundlePath + "/" + AssetConst.CCBBMapFiel);
        }
        oldBundleInfos = null;
        bundleInfos = null;
    }


    public static void DecryptWithPath(string path)
    {
        DecryptWithFileInfo(new DirectoryInfo(path).GetFileSystemInfos());
    }
    public static void SetXXTeaKeyStr()
    {
        // Sets the string that EncryptWithPath turns into keyByte.
        AssetConst.XXTeaKeyStr = "YOUR_XXTEA_KEY";
    }

    public static string GetEncryptName(string name)
    {
        // The name argument is unused; the result is 6 to 11 random characters, since the integer
        // Range excludes its upper bound.
        return SaveRandomXXTeaKey(UnityEngine.Random.Range(6, 12));
    }

    private static void EncryptWithFileInfo(FileSystemInfo[] fileInfos)
    {
        foreach (FileSystemInfo fileTmepInfo in fileInfos)
        {
            string name = fileTmepInfo.Name;
            string fullName = fileTmepInfo.FullName;
            if (fileTmepInfo is DirectoryInfo)
            {
                DirectoryInfo dicInfo = new DirectoryInfo(fullName);
                EncryptWithFileInfo(dicInfo.GetFileSystemInfos());
                // The non-recursive Delete succeeds because every file below was written under
                // tempBuildPatch and then removed, leaving the directory empty.
                dicInfo.Delete();
            }
            else if (fileTmepInfo is FileInfo)
            {
                string newName = name;
                string newFullName = fullName;

                byte[] fileBytes = File.ReadAllBytes(fullName);
                byte[] newFileBytes = fileBytes;

                BundleKeyInfo tempInfo = new BundleKeyInfo();
                BundleKeyInfo findInfo = null;
                // Path relative to bundlePath with forward slashes; the +1 skips the separator, so
                // bundlePath /b and file /b/ui/x.unity3d give ui/x.unity3d.
                string oldKey = fullName.Substring(bundlePath.Length + 1).Replace("\\", "/");
                tempInfo.oldKey = oldKey;
                string beforeSizeChangeSize = "0";
                if (bundleInfos != null)
                {
                    findInfo = bundleInfos.infos.Find(item =>
                    {
                        return item.oldKey == oldKey;
                    });
                }

                // Files listed in notChangeSetting, the map files, keep their name and are not
                // encrypted.
                if (AssetConst.IOS_Assets_ChangeName && !notChangeSetting.Contains(name))
                {
                    if (findInfo != null)
                    {
                        newName = findInfo.newName;
                    }
                    else
                    {
                        newName = GetEncryptName(name.Replace(".unity3d", ""));
                        // usedNames is never cleared here, so new names stay unique across every
                        // call in the session.
                        while (usedNames.Contains(newName))
                        {
                            newName = GetEncryptName(name.Replace(".unity3d", ""));
                        }
                        usedNames.Add(newName);
                        newName = newName + ".unity3d";
                    }
                    tempInfo.newName = newName;
                    // Swaps only the file name; the directory part of fullName stays.
                    newFullName = fullName.Substring(0, fullName.Length - name.Length) + newName;
                    if (IOSStreamingFileSizes.ContainsKey(oldKey))
                    {
                        beforeSizeChangeSize = IOSStreamingFileSizes[oldKey];
                        IOSStreamingFileSizes.Remove(oldKey);
                    }

                    string newKey = newFullName.Substring(bundlePath.Length + 1).Replace("\\", "/");
                    Debug.Log("newKey:" + newKey);

                    newKey.Remove(newKey.LastIndexOf("/") + 1);
                    string curName = "";
                    if (findInfo != null)
                    {
                        newKey = findInfo.newKey;
                    }
                    else
                    {
                        do
                        {
                            // The key is cut to its last segment, so renamed files land flat at
                            // the temp root: ui/x.unity3d renamed to Ab3k9Q.unity3d gets the key
                            // Ab3k9Q.unity3d.
                            curName = newKey.Substring(newKey.LastIndexOf("/") + 1);
                        }
                        while (changeFileDic.ContainsKey(curName));
                        newKey = curName;
                    } 
                    tempInfo.newKey = newKey;
                    newFullName = tempBuildPatch + "/" + newKey;
                    newFullName = newFullName.Replace("\\", "/");
                    Debug.Log("newPath" + newFullName);
                    // Records new key to old key; Dictionary.Add throws if two files end up with
                    // the same new key.
                    changeFileDic.Add(newKey, oldKey);
                    IOSStreamingFileSizes.Add(newKey, beforeSizeChangeSize);

                }
                else
                {
                    // Unrenamed files keep their relative path under the temp folder.
                    string newkeyA = newFullName.Substring(bundlePath.Length + 1).Replace("\\", "/");
                    newFullName = tempBuildPatch + "/" + newkeyA;
                }

                if (AssetConst.IOS_Assets_UseXXtea && !notChangeSetting.Contains(name))
                {
                    newFileBytes = XXTea.EncryptXor(fileBytes, keyByte);
                    string fileName = oldKey.Replace(".unity3d", "");
                    GameConfig gameConfig = (GameConfig)GameObject.FindObjectOfType(typeof(GameConfig));
                    if (gameConfig != null && gameConfig.isRandomBundelFilePathAndName)
                    {
                        // With random bundle paths on, the name fed to the IV and the encryption
                        // comes from RandomBundlePathAndNameX instead of the old key without
                        // .unity3d.
                        fileName = RandomBundlePathAndNameX.GetPathByRandomPath(oldKey);
                    }
                    // The written bytes come from AESEncryptAABB applied to the original file
                    // bytes, with an IV from GetRandomIvKey on fileName.
                    string ivKey = XXTea.GetRandomIvKey(fileName);
                    //调用公共方法执行加密操作
                    newFileBytes = XXTea.AESEncryptAABB(fileBytes, AssetConst.CCBBKey, ivKey, fileName);
                }
                if (AssetConst.IOS_Assets_ChangeSize)
                {
                    int randHeadNum = 0;
                    string randStr = "";
                    if (findInfo != null)
                    {
                        randHeadNum = findInfo.changeSizeHeadNum;
                        randStr = findInfo.randStr;
                    }
                    else
                    {
                        // Range excludes randHigh, so with headSizeNum 4 the number is 1000 to
                        // 9998, always headSizeNum digits long.
                        randHeadNum = UnityEngine.Random.Range(randLow, randHigh);
                        randStr = SaveRandomXXTeaKey(randHeadNum);
                    }
                    tempInfo.changeSizeHeadNum = randHeadNum;
                    tempInfo.randStr = randStr;

                    // The header is the number followed by that many random characters, e.g. 1234
                    // then 1234 characters; the file bytes are appended after it.
                    string changeStr = randHeadNum.ToString() + randStr;
                    // Only files that got a size header are recorded in oldBundleInfos.
                    oldBundleInfos.infos.Add(tempInfo);
                    Core.FileTool.WriteAllText(newFullName, changeStr, null, false);
                    Core.FileTool.WriteBytesToFile(newFullName, newFileBytes, true);
                }
                else
                {
                    Core.FileTool.WriteBytesToFile(newFullName, newFileBytes, false);
                }
                if (!newFullName.Equals(fullName))
                {
                    // The source is always removed, since its output lies under the temp folder.
                    fileTmepInfo.Delete();
                }
            }
        }
        System.GC.Collect();
    }

    /// <summary>
    /// Treats the first nameCount characters of each file name as the XXTea key and strips them.
    /// With nameCount 5, ab12Xfoo.unity3d decrypts with key ab12X into foo.unity3d beside it, and
    /// the original is deleted. Names shorter than nameCount throw in Substring.
    /// </summary>
    private static void DecryptWithFileInfo(FileSystemInfo[] fileInfos)
    {
        foreach (FileSystemInfo fileTmepInfo in fileInfos)
        {
            string name = fileTmepInfo.Name;
            string fullName = fileTmepInfo.FullName;
            if (fileTmepInfo is DirectoryInfo)
            {
                DecryptWithFileInfo(new DirectoryInfo(fullName).GetFileSystemInfos());
            }

            else if (fileTmepInfo is FileInfo)
            {
                string tempRandName = name.Substring(0, nameCount);
                string newName = name.Substring(tempRandName.Length);
                string newFullName = fullName.Substring(0, fullName.Length - name.Length) + newName;

                byte[] fileBytes = File.ReadAllBytes(fullName);
                byte[] keyByte = Encoding.Default.GetBytes(tempRandName);
                byte[] newFileBytes = XXTea.Decrypt(fileBytes, keyByte);
                Core.FileTool.WriteBytesToFile(newFullName, newFileBytes, false);
                fileTmepInfo.Delete();
            }
        }
        System.GC.Collect();
    }

    private static void SetEncryptParam()
    {
        // randNameStr gets nameCount random characters; randLow and randHigh become the smallest
        // and largest headSizeNum-digit numbers.
        randNameStr = SaveRandomXXTeaKey(nameCount);
        randLow = (int)Math.Pow(10, headSizeNum - 1);
        randHigh = (int)Math.Pow(10, headSizeNum) - 1;
    }

    /// <summary>
    /// Only returns count random characters and stores nothing. The table holds 0-9 at 0..9, A-Z at
    /// 10..35 and a-z at 36..61 (i=10 gives 10+'A'-10='A'). Range(0, 61) excludes 61, so draws come
    /// from '0' through 'y'.
    /// </summary>
    public static string SaveRandomXXTeaKey(int count)
    {
        char[] materials = new char[62];
        for (int i = 0; i < materials.Length; i++)
        {
            int baseInt = '0';
            if (i < 10)
            {
                baseInt = '0';
            }
            else if (i >= 10 && i < 36)
            {
                baseInt = 'A' - 10;
            }
            else if (i >= 36 && i < 62)
            {
                baseInt = 'a' - 36;
            }
            materials[i] = (char)(i + baseInt);
        }
        string str = "";
        for (int i = 0; i < count; i++)
        {
            str += materials[UnityEngine.Random.Range(0, materials.Length - 1)];
        }
        return str;

    }


    //生成的时候拷贝一份到HXBaseConfig里面，方便调改
    public static void SaveFileToHXConfigFile(string fileName, string content)
    {
        // The config folder is the parent of dataPath followed by HXBaseConfig, so dataPath
        // /p/Assets gives /p/ plus HXBaseConfig. Only that folder is created, not its platformDir
        // subfolder.
        string filePath = AssetConst.dataPath.Substring(0, AssetConst.dataPath.LastIndexOf("/")) + "/" + AssetConst.HXBaseConfig;
        if (!Core.FileTool.IsExistDirectory(filePath))
        {
            Core.FileTool.CreateDirectory(filePath);
        }
        Core.FileTool.WriteAllText(filePath + "/" + platformDir + "/" + fileName, content, null, false);
    }
    //生成的时候拷贝一份到HXBaseConfig里面，方便调改
    public static void MoveFileToHXConfigFile(string fileName, string srcPath, bool isDeleteSrc = false)
    {
        string filePath = AssetConst.dataPath.Substring(0, AssetConst.dataPath.LastIndexOf("/")) + "/" + AssetConst.HXBaseConfig;
        if (!Core.FileTool.IsExistDirectory(filePath))
        {
            Core.FileTool.CreateDirectory(filePath);
        }
        // Overwrites any earlier copy; the source is deleted only on request and only after the
        // copy.
        Core.FileTool.CopyFullPath(srcPath, filePath + "/" + platformDir + "/" + fileName, true);
        if (isDeleteSrc == true)
        {
            Core.FileTool.DeleteFile(srcPath);
        }

    }
    //从配置文件将文件以固定的名字移动到到要求的位置
    public static void MoveHXConfigFileToFile(string fileName, string tarPath)
    {
        string filePath = AssetConst.dataPath.Substring(0, AssetConst.dataPath.LastIndexOf("/")) + "/" + AssetConst.HXBaseConfig;
        string tempPath = filePath + "/" + platformDir + "/" + fileName;
        // The copy runs only when the target file already exists; otherwise it logs and returns.
        if (!Core.FileTool.IsExistFile(tarPath, ""))
        {
            Debug.LogError(tarPath + " is not find");
            return;
        }
        Core.FileTool.Copy(tempPath, tarPath, true);
    }
    //获取配置文件中对应文件的路径
    public static string GetHXConfigFilePath(string fileName)
    {
        string filePath = AssetConst.dataPath.Substring(0, AssetConst.dataPath.LastIndexOf("/")) + "/" + AssetConst.HXBaseConfig;
        // This is the same path the other config helpers build.
        return filePath + "/" + platformDir + "/" + fileName;
    }
}
