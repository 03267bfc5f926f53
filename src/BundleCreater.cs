/*
 * Loads Unity AssetBundles either from a plain copy in the local cache or by reading the packed
 * file under the streaming root, cutting an optional size header and running the configured
 * decryption passes before AssetBundle.LoadFromMemory. Every call shares static state:
 * _fileDeMappingDic maps logical bundle paths to stored file names and is filled by SetHeadStr or
 * SetMapFileDic, and keyBytes is set by SetXXTeaKeyBytes. Until those run, the mapping is empty
 * and keyBytes is null. GetBundleFilePath builds the same location as a URI for request-based
 * loading, and that request is then handed to GetBundleByWWW.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using System;
using System.Text;
using LuaInterface;

public class BundleCreater
{
	/// <summary>
	/// Captured once when the type initializes, so DecryptPath(path, isHavePix) keeps using this
	/// value even if AssetConst.localStreamURI changes later.
	/// </summary>
	private static string rootPath = AssetConst.localStreamURI;
	private static string headNameStr = "";
	/// <summary>
	/// Keys are bundle paths after any '/'-to-'-' or random renaming; values are file names under
	/// the root, used as stored with no .unity3d suffix added.
	/// </summary>
	private static Dictionary<string, string> _fileDeMappingDic = new Dictionary<string, string>();

	/// <summary>
	/// 设置文件头名称随机字符串，在上线时使用
	/// </summary>
	/// <param name="_head"></param>
	public static void SetHeadStr(string _head = "")
	{
        headNameStr = _head;
        headNameCharArray = headNameStr.ToCharArray();
        // Unlike SetMapFileDic, this reloads the mapping from fileDeMapping under the streaming
        // root whatever the flags are.
        _fileDeMappingDic = AssetConst.VerToDic(Util.ReadTextByPath(AssetConst.localStreamURI + "fileDeMapping", false, true, false));
    }

	public static void SetMapFileDic()
	{
		// The mapping is replaced only with XXTea on, name changing off and random paths off;
		// otherwise the dictionary keeps whatever it held before.
		if (AssetConst.IOS_Assets_UseXXtea == true && AssetConst.IOS_Assets_ChangeName == false && GameConfig.instance.isRandomBundelFilePathAndName == false) {
			_fileDeMappingDic = AssetConst.VerToDic(Util.ReadTextByPath(AssetConst.localStreamURI + "fileDeMapping", false, true, false));
		}
	}

	private static byte[] keyBytes;

	/// <summary>
	/// 设置加密密钥
	/// </summary>
	public static void SetXXTeaKeyBytes()
	{
		// keyBytes stays null until this runs, and Decryption hands it to DecryptXor whenever
		// IOS_Assets_UseXXtea is set.
		keyBytes = System.Text.Encoding.Default.GetBytes(AssetConst.XXTeaKeyStr);
	}

	private static char[] headNameCharArray;
    
	/// <summary>
	/// 解析加密过的路径
	/// </summary>
	/// <param name="path"></param>
	/// <returns></returns>
	private static string DecryptPath(string path,string _rootPath,bool isHavePix = true)
	{
       	// A mapped path wins and is returned as stored, with no suffix; otherwise the path itself
       	// is used, with '.unity3d' appended when isHavePix. Example: 'ui-main' absent from the
       	// mapping gives root combined with 'ui-main.unity3d'.
       	if (_fileDeMappingDic.ContainsKey(path))
		{
			return Path.Combine(_rootPath, _fileDeMappingDic[path]);
		}
        if (isHavePix == true)
        {
            return Path.Combine(_rootPath, path) + ".unity3d";
        }
        else
        {
            return Path.Combine(_rootPath, path);
        }
        
	}

    /// <summary>
	/// 解析加密过的路径
	/// </summary>
	/// <param name="path"></param>
	/// <returns></returns>
    private static string DecryptPath(string path, bool isHavePix = true)
    {
        return DecryptPath(path,rootPath,isHavePix);
    }

    public static bool IsEncryptPath(string path)
	{
        // In random-name mode a path counts as encrypted when its random replacement no longer
        // contains the original text; otherwise the answer is only whether the mapping has the
        // path as a key.
        if (GameConfig.instance.isRandomBundelFilePathAndName == true)
        {
            string ramdomStr = RandomBundlePathAndNameX.GetRandomPathByPath(path);
            return !ramdomStr.Contains(path);
        }
        else
        {
            return _fileDeMappingDic.ContainsKey(path);
        }
        
	}

	public static AssetBundle GetBundleByPath(string path)
    {
        string cachePath = string.Format("{0}{1}{2}",AssetConst.localCacheURI,path,".unity3d");
        bool fromStreaming = true;
        // When isNeedReadLocalFile("") is true the cache copy at localCacheURI/<path>.unity3d is
        // skipped and the file always comes from the streaming root.
        if (Core.VersionMgr.instance.isNeedReadLocalFile("") == true)
        {
            fromStreaming = false;
            cachePath = "";
        }

		// subPath keeps the untransformed path, which Decryption receives even after path is
		// renamed below.
		string subPath = path; //判断是否要进行解密

		// Cache hits load with LoadFromFile and never pass through Decryption.
		if (fromStreaming && File.Exists(cachePath))
		{
			//这里判断加解密后的AB包 （非扩张包路径） 如果有就直接返回对象
			return AssetBundle.LoadFromFile(cachePath);
		}

		bool isHavePix = true;
        
        if (GameConfig.instance.isChangeBundlePathAndName)
        {
            // Example: 'ui/main' becomes 'ui-main' before random renaming or the mapping lookup,
            // so mapping keys are in this dashed form.
            path = path.Replace("/","-");
        }

		if (GameConfig.instance.isRandomBundelFilePathAndName)
		{
			// A random name replaces the path and gets no '.unity3d' suffix.
			path = RandomBundlePathAndNameX.GetRandomPathByPath(path);
			isHavePix = false;
		}

        string ss = DecryptPath(path,isHavePix);

        // A null read is logged and returned as a null bundle, not thrown.
        byte[] bs = Core.FileTool.ReadBytesFromFile(ss);
		if(bs != null)
		{
			bs = Decryption(subPath,bs); //返回路径和数组
			return AssetBundle.LoadFromMemory(bs);
		}
		else
		{
			Debug.LogError(string.Format("can't read file {0}  in GetBundleByPath",ss));
			return null;
		}
        
	}

	public static string GetBundleFilePath(string path)
	{
		bool isHavePix = true;
		// The cache test uses the untransformed path; a hit returns a www_localCacheURI address, a
		// miss the renamed address under www_localStreamURI.
		if (!File.Exists(AssetConst.localCacheURI + path + ".unity3d"))
		{
			if (GameConfig.instance.isChangeBundlePathAndName)
			{
				path = path.Replace("/", "-");
			}

			if (GameConfig.instance.isRandomBundelFilePathAndName == true)
			{
				path = RandomBundlePathAndNameX.GetRandomPathByPath(path);
				isHavePix = false;
			}
			return DecryptPath(path,AssetConst.www_localStreamURI,isHavePix);
		}
		else
		{
			return string.Format("{0}{1}{2}",AssetConst.www_localCacheURI,path,".unity3d");
		}
	}

	public static AssetBundle GetBundleByWWW(UnityWebRequest www,string subPath ="")
	{
        // The request URL is turned back into a file path and read from disk; the request's
        // downloaded bytes are not used. The default empty subPath makes Decryption skip its
        // path-based last pass.
        string ss = www.url.Replace("file://","");
	    byte[] bs = Core.FileTool.ReadBytesFromFile(ss);
		if(bs != null)
        {
			bs = Decryption(subPath, bs); //返回解密数组
            return AssetBundle.LoadFromMemory(bs);
		}
		else
		{
			Debug.LogError(string.Format("BundleCreater:GetBundleByWWW() can't read file {0} ",ss));
			return null;
		}

	}

	/// <summary>
	/// 解密bytes
	/// </summary>
	/// <param name="subPath">预制体路径名</param>
	/// <param name="bs">解密bytes数组</param>
	/// <param name="size">新添加便于ios解密提供文件大小 下面为了兼容性没使用它</param>
	/// <returns></returns>
	public static byte[] Decryption(string subPath ,byte[] bs,int size = 0)
	{
		byte[] saveBS = bs;

        //xxtea 的 fromMemory转换后多了一层壳子 所以还得转回去 ios不需要 android 才需要
		if (AssetConst.IOS_Assets_ChangeSize)
		{
			// The first headNum bytes are ASCII decimal digits giving a count of further bytes to
			// skip; realSize adds the header itself. Example: headNum 4 and header '0012' give
			// realSize 16, so the kept data starts at byte 16. Non-digit header bytes make
			// Convert.ToInt32 throw FormatException.
			int headNum = IOSBundleToXXTea.headSizeNum;
			string oriSS = "";
			for (int index = 0; index < headNum; index++)
			{
				oriSS += ((char)bs[index]).ToString();
			}
			int realSize = Convert.ToInt32(oriSS) + headNum;
			saveBS = new byte[bs.Length - realSize];
			Buffer.BlockCopy(bs, realSize, saveBS, 0, saveBS.Length);
		}
		bs = null;
        byte[] outByteArr = saveBS;

        // With IOS_Assets_UseXXtea the passes run as AESDecryptAABBByPath, then DecryptXor with
        // keyBytes, then DecrypCAB; with both flags off the input array is returned as it came in.
        if (AssetConst.IOS_Assets_UseXXtea){
			outByteArr = XXTea.AESDecryptAABBByPath(outByteArr,subPath,AssetConst.CCBBKey);
		}
        if (AssetConst.IOS_Assets_UseXXtea) 
		{
            outByteArr = XXTea.DecryptXor(outByteArr, keyBytes);
		}
        saveBS = null;

        // DecrypCAB runs only when a subPath is given, so calls that omit it stop after the XOR
        // pass.
        if (AssetConst.IOS_Assets_UseXXtea && !string.IsNullOrEmpty(subPath))
        {
            outByteArr = XXTea.DecrypCAB(subPath, outByteArr);
        }
        return outByteArr;
	}


}
