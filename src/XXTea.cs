/*
 * Static helpers that transform asset bytes in layers: a repeating-key XOR, AES-CBC with PKCS7
 * padding, and an XXTEA block cipher whose string wrappers add Base64. A second group overwrites
 * CAB- markers inside bundle bytes and records each offset and its original text per subPath in
 * recordCABDic. AfterCABReplaceList saves that record, and DecrypCAB later replays it from
 * cabMapFileDic. A third group keeps aessMapDic, a per-subPath table of random 16-digit IV
 * strings. StartAESS or InitAESSMapFile load it, GetRandomIvKey extends it, and AfterAESS or
 * WirteAessMapFileToStreaming persist it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using BELMETO.LitJson;
using UnityEngine;

public class XXTea
{
	
	
	/// <summary>
	/// Maps subPath to entries of the form offset, replacement and original text, joined by
	/// AssetConst.ReCabMapFileFlag.
	/// </summary>
	private static Dictionary<string, List<string>> recordCABDic = new Dictionary<string, List<string>>();
	private static Dictionary<string, List<string>> cabMapFileDic = new Dictionary<string, List<string>>();
    /// <summary>
    /// XORs source in place with the key bytes, then AES-encrypts the result. DecryptXor(byte[],
    /// string, string, string) undoes the two steps in reverse order.
    /// </summary>
    public static byte[] EncryptXorXX(byte[] source, string keyByteStr, string aesStrKey, string ivKey)
    {
         var keyByte = System.Text.Encoding.Default.GetBytes(keyByteStr);
         return AESEncryptAABB(EncryptXor(source, keyByte), aesStrKey, ivKey);
    }

    public static string DecryptXor(byte[] source, string keyByteStr, string aesStrKey, string ivKey)//AES解密
    {
        var sss = AESDecryptAABB(source, aesStrKey, ivKey);
        var keyByte = System.Text.Encoding.Default.GetBytes(keyByteStr);
        var oooo = DecryptXor(sss, keyByte);
        return System.Text.Encoding.Default.GetString(oooo);
    }

    /// <summary>
    /// Modifies and returns the same array, using key byte i % keyLength: a 3-byte key applies
    /// bytes 0,1,2,0,1 and so on. An empty source gives null. Applying the XOR twice restores the
    /// input, so DecryptXor just calls this method.
    /// </summary>
    public static byte[] EncryptXor(byte[] source, byte[] keyByte)
    {
        if (source.Length == 0) return null;

        var keyLength = keyByte.Length;
        for (var i = 0; i < source.Length; i++)
        {
            source[i] ^= keyByte[i % keyLength];
        }

        return source;
    }
    /// <summary>
    /// Clears earlier records for subPath, then replaces archive:/CAB- before bare CAB-. The order
    /// matters because the first replacement text contains no CAB-, so the second pass cannot hit
    /// it.
    /// </summary>
    public static byte[] EncrypCAB(string subPath, byte[] source)
    {
       if (recordCABDic.ContainsKey(subPath))
       {
	       recordCABDic[subPath].Clear();
       }
       return CABReplace(CABReplace(source, "archive:/CAB-", "FFZKJL-RA-KDC-KLIA-",-1, subPath), "CAB-", "KDC-KLIA-",-1, subPath);
    }
    
    /// <summary>
    /// Each entry splits into offset, replacement and saved original. The original bytes are
    /// written back at the offset, and the middle field is not used for matching. An unknown
    /// subPath returns source unchanged.
    /// </summary>
    public static byte[] DecrypCAB(string subPath, byte[] source)
    {
	    var strcablist = GetCABReplaceList(subPath);
	    foreach (var cabInfo in strcablist)
	    {
		    var list = cabInfo.Split(AssetConst.ReCabMapFileFlag);
		    source = CABReplace(source, list[1], list[2], int.Parse(list[0]), subPath);
	    }
	    return source;
    }
    
    /// <summary>
    /// When index is not -1, the replacement bytes are copied at index without any search.
    /// Otherwise every match found by Replace is overwritten from its start and recorded under
    /// subPath. Bytes are overwritten rather than inserted, so the array length never changes.
    /// </summary>
    public static byte[] CABReplace(byte[] bytesSourcer, string strKeySrc, string strReplace, int index = -1, string subPath="")
    {
	    byte[] bytesKey = System.Text.Encoding.Default.GetBytes(strKeySrc);
	    byte[] bytesReplace = System.Text.Encoding.Default.GetBytes(strReplace);
	    
	    if(index != -1)
	    {
		    Array.Copy(bytesReplace, 0, bytesSourcer, index, bytesReplace.Length);
	    }
	    else
	    {
		    var strCabArray = new List<string>();
		    var cabReplaceDic = Replace(bytesSourcer, bytesKey, bytesReplace);
		    if (cabReplaceDic.Count > 0)
		    {
			    foreach (var cab in cabReplaceDic)
			    {
				    var newCab = cab.Key + AssetConst.ReCabMapFileFlag + strReplace + AssetConst.ReCabMapFileFlag + cab.Value;
					if (recordCABDic.ContainsKey(subPath))
					{
						recordCABDic[subPath].Add(newCab);
					}
					else
					{
						// The first match for a new subPath creates the list; later matches in
						// this call reach the same list through the dictionary.
						strCabArray.Add(newCab);
						recordCABDic.Add(subPath, strCabArray);
					}
				    Array.Copy(bytesReplace, 0, bytesSourcer, cab.Key, bytesReplace.Length);
			    }
		    }
	    }
	    
	    return bytesSourcer;

    }
    public static void InitCABReplaceList()
    {
	    recordCABDic.Clear();
    }
    
    /// <summary>
    /// Serialises recordCABDic to JSON and saves it through IOSBundleToXXTea. The saved file's text
    /// is then copied to AssetConst.localStreamURI plus the map file name.
    /// </summary>
    public static void AfterCABReplaceList()
    {
	    var mapFileJson = JsonMapper.ToJson(recordCABDic);
	    IOSBundleToXXTea.SaveFileToHXConfigFile(AssetConst.ReCabMapFileName, mapFileJson);
	    string localTargetFile = AssetConst.localStreamURI + AssetConst.ReCabMapFileName;
	    
	    string sourceFile = Core.FileTool.ReadAllText(IOSBundleToXXTea.GetHXConfigFilePath(AssetConst.ReCabMapFileName));
        Util.WriteTextByPath(localTargetFile, sourceFile, false);
        
    }
    /// <summary>
    /// Loads the map only while cabMapFileDic is empty, so a map with no entries is read again on
    /// each call. Unknown subPaths get a new empty list.
    /// </summary>
    public static List<string> GetCABReplaceList(string subPath)
    {
		    if (cabMapFileDic.Count < 1)
		    {
			    GetCABReplaceMapFile();
		    }
	    
		    var strCabArray = new List<string>();
		    if (cabMapFileDic.ContainsKey(subPath))
		    {
			    strCabArray = cabMapFileDic[subPath];
		    }

		    return strCabArray;
    }
    public static void GetCABReplaceMapFile()
    {
	    var localTargetFile = AssetConst.AbsolutePathPrefix + AssetConst.localStreamURI + AssetConst.ReCabMapFileName;
	    var mapFile = "";
	    if (AssetConst.IOS_Assets_UseXXtea)
	    {
		    mapFile = Util.ReadTextByPath(localTargetFile, false);
	    }
	    else
	    {
		    mapFile = Core.FileTool.GetFileContent(localTargetFile);
	    }
	    // An empty read leaves the previous dictionary in place.
	    if (!String.IsNullOrEmpty(mapFile))
	    {
		    cabMapFileDic = JsonMapper.ToObject<Dictionary<string, List<string>>>(mapFile);
	    }
    }
    /// <summary>
    /// Records each non-overlapping match of oldValue as start offset mapped to the original bytes
    /// found there, for newValue's length. Example: source "aCAB-0123456" with key "CAB-" and a
    /// 9-byte newValue records 1 mapped to "CAB-01234". All captures happen before CABReplace
    /// writes anything.
    /// </summary>
    public static Dictionary<int, string> Replace(byte[] sourceByteArray, byte[] oldValue, byte[] newValue) 
    {
	    Dictionary<int, string> cabDic = new Dictionary<int, string>();
        int newValueLength = Math.Min(newValue.Length, sourceByteArray.Length);
        int newSrcLength = 0;
        int rbgStart = -1;
        int rbgEnd = -1;
        int rbgIndex = 0;
        for (int i = 0; i < sourceByteArray.Length; i++)
        {
            
            if (sourceByteArray[i] == oldValue[rbgIndex])
            {
                if(rbgIndex == 0)
                {
                    rbgStart = i;
                }
                if (rbgIndex == (oldValue.Length - 1))
                {
                    rbgEnd = i;
                    rbgIndex = 0;
                }
                else
                {
                    rbgIndex++;
                }
            }
            else
            {
                rbgIndex = 0;
                newSrcLength++;
            }
            if (rbgStart != -1 && rbgEnd != -1)
            {
                byte[] tempByte = new byte[newValueLength];
                Buffer.BlockCopy(sourceByteArray, rbgStart, tempByte, 0, tempByte.Length);
                cabDic.Add(rbgStart, System.Text.Encoding.Default.GetString(tempByte));
                newSrcLength += oldValue.Length;
                rbgStart = rbgEnd = -1;
            }
        }
        return cabDic;
    }
	
    public static byte[] DecryptXor(byte[] source, byte[] keyByte)
    {
        return EncryptXor(source, keyByte);
    }

    /// <summary>
    /// On encryption a trailing word holds the real byte count, and Decrypt uses it to drop the
    /// zero padding. An empty source gives null.
    /// </summary>
    public static byte[] Encrypt(byte[] source, byte[] key)
    {
        if (source.Length == 0) return null;
        return ToByteArray(Encrypt(ToUInt32Array(source, true), ToUInt32Array(key, false)), false);
    }

    public static byte[] Decrypt(byte[] source, byte[] key)
    {
        if (source.Length == 0) return null;

        return ToByteArray(Decrypt(ToUInt32Array(source, false), ToUInt32Array(key, false)), true);
    }

    /// <summary>
    /// Base64-encodes the UTF-8 text, encrypts those bytes and Base64-encodes the cipher;
    /// Decrypt(string, string) reverses each step.
    /// </summary>
    public static string Encrypt(string source, string key)
    {
        var encode = System.Text.Encoding.UTF8;
        var sourceByte = encode.GetBytes(base64Encode(source));
        var keyByte = encode.GetBytes(key);

        if (sourceByte.Length == 0) return "";

        return System.Convert.ToBase64String(
            ToByteArray(Encrypt(ToUInt32Array(sourceByte, true), ToUInt32Array(keyByte, false)), false));
    }

    public static string Decrypt(string source, string key)
    {
        if (source.Length == 0) return "";

        var encode = System.Text.Encoding.UTF8;
        var sourceByte = System.Convert.FromBase64String(source);
        var keyByte = encode.GetBytes(key);

        return base64Decode(encode.GetString(
            ToByteArray(Decrypt(ToUInt32Array(sourceByte, false), ToUInt32Array(keyByte, false)), true)));
    }

    /// <summary>
    /// Runs 6 + 52/(n+1) rounds, using integer division. Each round adds DELTA to sum and mixes
    /// every word with its neighbours and the key word chosen by (p &amp; 3) ^ e. Example: 4 words
    /// give n = 3 and 19 rounds. A one-word array is returned unchanged. A key shorter than four
    /// words is zero-padded, and words after the fourth are never read. v is changed in place.
    /// </summary>
    private static uint[] Encrypt(uint[] v, uint[] k)
    {
        var n = v.Length - 1;
        if (n < 1) return v;

        UInt32 z, y, DELTA, sum, e;
        int p, q;
        if (k.Length < 4)
        {
            var uintKeys = new UInt32[4];
            k.CopyTo(uintKeys, 0);
            k = uintKeys;
        }

        z = v[n];
        y = v[0];
        DELTA = 0x9e3779b9;
        sum = 0;
        q = 6 + 52 / (n + 1);
        while (q-- > 0)
        {
            sum = sum + DELTA;
            e = (sum >> 2) & 3;
            for (p = 0; p < n; p++)
            {
                y = v[p + 1];
                z = v[p] += ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3 ^ e)] ^ z));
            }

            y = v[0];
            z = v[n] += ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3 ^ e)] ^ z));
        }

        return v;
    }

    private static uint[] Decrypt(uint[] v, uint[] k)
    {
        int n = v.Length - 1;
        if (n < 1) return v;

        UInt32 z, y, DELTA, sum, e;
        int p;
        if (k.Length < 4)
        {
            var uintKeys = new UInt32[4];
            k.CopyTo(uintKeys, 0);
            k = uintKeys;
        }

        z = v[n];
        y = v[0];
        DELTA = 0x9e3779b9;
        // Starts from the sum that encryption ends with, the round count times DELTA wrapped to 32
        // bits. Subtracting DELTA until zero replays the same number of rounds, walking the words
        // in reverse.
        sum = (UInt32) ((6 + 52 / (n + 1)) * DELTA);
        while (sum != 0)
        {
            e = (sum >> 2) & 3;
            for (p = n; p > 0; p--)
            {
                z = v[p - 1];
                y = v[p] -= ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3 ^ e)] ^ z));
            }

            z = v[n];
            y = v[0] -= ((z >> 5 ^ y << 2) + (y >> 3 ^ z << 4)) ^ ((sum ^ y) + (k[(p & 3 ^ e)] ^ z));
            sum = sum - DELTA;
        }

        return v;
    }

    /// <summary>
    /// Packs bytes little-endian and rounds up: 5 bytes give 2 words, with byte 4 in the low byte
    /// of word 1. With IncludeLength, an extra last word holds the byte count.
    /// </summary>
    private static UInt32[] ToUInt32Array(byte[] Data, bool IncludeLength)
    {
        int n = (((Data.Length & 3) == 0) ? (Data.Length >> 2) : ((Data.Length >> 2) + 1));
        uint[] Result;
        if (IncludeLength)
        {
            Result = new UInt32[n + 1];
            Result[n] = ((UInt32) Data.Length);
        }
        else
            Result = new UInt32[n];

        n = Data.Length;
        for (int i = 0; i < n; i++)
        {
            Result[i >> 2] |= (UInt32) Data[i] << ((i & 3) << 3);
        }

        return Result;
    }

    /// <summary>
    /// With IncludeLength, the last word sets how many bytes to emit; otherwise each word becomes 4
    /// bytes.
    /// </summary>
    private static byte[] ToByteArray(UInt32[] Data, bool IncludeLength)
    {
        int n;
        if (IncludeLength)
        {
            n = (int) Data[Data.Length - 1];
        }
        else
            n = Data.Length << 2;

        byte[] Result = new byte[n];
        for (int i = 0; i < n; i++)
        {
            Result[i] = (byte) (Data[i >> 2] >> ((i & 3) << 3));
        }

        return Result;
    }

    public static string base64Decode(string data)
    {
        try
        {
            System.Text.Encoding encode = System.Text.Encoding.UTF8;
            byte[] bytes = System.Convert.FromBase64String(data);
            return encode.GetString(bytes);
        }
        catch (Exception e)
        {
            throw new Exception("Error in base64Decode" + e.Message);
        }
    }

    public static string base64Encode(string data)
    {
        try
        {
            byte[] bytes = new byte[data.Length];
            return System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(data));
        }
        catch (Exception e)
        {
            throw new Exception("Error in base64Encode" + e.Message);
        }
    }
	
	/// <summary>
	/// Paths containing any listed fragment skip AES in both directions. AES callers that pass no
	/// subPath use "", which never skips.
	/// </summary>
	public static bool CheckNotAes(string subPath)
	{
		if (subPath == "")
		{
			return false;
		}
		if (subPath.Contains("scenecom")
		    || subPath.Contains("effectcom")
		    || subPath.Contains("common/action")
		    || subPath.Contains("map19_com")
		    || subPath.Contains("scenes/map"))
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// The key and IV strings become bytes through the default encoding, so their byte lengths must
	/// suit Rijndael; with the default block size the IV needs 16 bytes.
	/// </summary>
	public static byte[] AESEncryptAABB(byte[] srcData, string key, string iv, string subPath="")
	{
		if (CheckNotAes(subPath))
		{
			return srcData;
		}
		var keyBytes = System.Text.Encoding.Default.GetBytes(key);
		var ivBytes = System.Text.Encoding.Default.GetBytes(iv);
		RijndaelManaged library = new RijndaelManaged();
		library.Key = keyBytes;
		library.IV = ivBytes;
		library.Mode = CipherMode.CBC;
		library.Padding = PaddingMode.PKCS7;
		var encryptor = library.CreateEncryptor();
		var encryptSouceBytes = encryptor.TransformFinalBlock(srcData, 0, srcData.Length);

		return encryptSouceBytes;
	}
	
	public static byte[] AESDecryptAABB(byte[] srcData, string key, string iv, string subPath="")
	{
		if (CheckNotAes(subPath))
		{
			return srcData;
		}
		var keyBytes = System.Text.Encoding.Default.GetBytes(key);
		var ivBytes = System.Text.Encoding.Default.GetBytes(iv);
		RijndaelManaged library = new RijndaelManaged();
		library.Key = keyBytes;
		library.IV = ivBytes;
		library.Mode = CipherMode.CBC;
		library.Padding = PaddingMode.PKCS7;
		var encryptor = library.CreateDecryptor();
		var encryptSouceBytes = encryptor.TransformFinalBlock(srcData, 0, srcData.Length);

		return encryptSouceBytes;
	}
	
	/// <summary>
	/// Table of subPath to 16-digit IV string.
	/// </summary>
	private static Dictionary<string, string> aessMapDic = new Dictionary<string, string>();
	private static string aesMapIvKet = "";
	private static readonly RandomNumberGenerator ivRandom = RandomNumberGenerator.Create();
	/// <summary>
	/// Must run before GetRandomIvKey, so that the fixed IV it checks against is set and previously
	/// issued IVs are reused.
	/// </summary>
	public static void StartAESS()
	{
		aesMapIvKet = GetaesIvKey();
		aessMapDic.Clear();
		var localTargetFile = AssetConst.AbsolutePathPrefix + AssetConst.localCacheURI + AssetConst.CCBBMapFiel;
		var mapFile = Core.FileTool.GetFileContent(localTargetFile);
		if (!String.IsNullOrEmpty(mapFile))
		{
			aessMapDic = JsonMapper.ToObject<Dictionary<string, string>>(mapFile);
		}
	}
	
	private static int ivLenght = 16;
	/// <summary>
	/// Dictionary.Add throws if subPath already has an IV.
	/// </summary>
	public static void EnAESS(string subPath, string iv)
	{
		aessMapDic.Add(subPath, iv);
	}

	/// <summary>
	/// Redraws bytes 252 to 255, so the 252 kept values map evenly onto digits 0 to 8, 28 values
	/// each. The digit 9 is never produced.
	/// </summary>
	private static int NextIvDigit()
	{
		var buffer = new byte[1];
		do
		{
			ivRandom.GetBytes(buffer);
		} while (buffer[0] >= 252);
		return buffer[0] % 9;
	}
	
	/// <summary>
	/// Returns the stored IV when one exists. Otherwise it draws 16 digits, redrawing while the
	/// string equals an existing IV or contains the fixed IV, then records the result.
	/// </summary>
	public static string GetRandomIvKey(string subPath)
	{
		if (aessMapDic.ContainsKey(subPath))
		{
			return aessMapDic[subPath];
		}
		int[] key = new int[ivLenght];	
		for (var i = 0; i < key.Length; i++)
		{
			key[i] = NextIvDigit();
		}

		var result = string.Join(string.Empty, key);
		while (aessMapDic.ContainsValue(result) || result.Contains(aesMapIvKet))//这个是客户端安全判断，以防止生成的key与sourts json的key一样
		{
			for (var i = 0; i < key.Length; i++)
			{
				key[i] = NextIvDigit();
			}
			result = string.Join(string.Empty, key);
		}

		EnAESS(subPath, result);
		return result;
	}
	/// <summary>
	/// Saves the table as JSON and then empties it, so lookups find nothing until the table is
	/// loaded again.
	/// </summary>
	public static void AfterAESS()
	{
		var mapFileJson = JsonMapper.ToJson(aessMapDic);
		IOSBundleToXXTea.SaveFileToHXConfigFile(AssetConst.CCBBMapFiel, mapFileJson);
		aessMapDic.Clear();
	}

	/// <summary>
	/// Encrypts the saved map with the same XOR-plus-AES chain that InitAESSMapFile reverses, using
	/// the fixed IV. The result is written both to the streaming target and to projectDataPathTmp.
	/// </summary>
	public static void WirteAessMapFileToStreaming(string projectDataPathTmp)
	{
		var sourceFilePath = IOSBundleToXXTea.GetHXConfigFilePath(AssetConst.CCBBMapFiel);
		var localTargetFile = AssetConst.localStreamURI + AssetConst.CCBBMapFiel;
		var sourceFile = Core.FileTool.ReadBytesFromFile(sourceFilePath);
		var ivKeyStr = XXTea.GetaesIvKey();
		var iosEncData = XXTea.EncryptXorXX(sourceFile, AssetConst.XXTeaKeyStr, AssetConst.CCBpKey, ivKeyStr);
		
		Core.FileTool.WriteBytesToFile(localTargetFile, iosEncData);
			
		if (!String.IsNullOrEmpty(localTargetFile))
		{
			Util.WriteBytestByPath(projectDataPathTmp, iosEncData);
		}
	}
	/// <summary>
	/// 获取ivKey
	/// </summary>
	public static string GetAESSIvKeyBySubPath(string subPath)
	{
		if (aessMapDic.ContainsKey(subPath))
		{
			return aessMapDic[subPath];
		}

		return "";
	}
	
	/// <summary>
	/// Decrypts the streaming map when IOS_Assets_UseXXtea is set and reads plain text otherwise.
	/// An empty result keeps the current table.
	/// </summary>
	public static void InitAESSMapFile()
	{
		var localTargetFile = AssetConst.AbsolutePathPrefix + AssetConst.localStreamURI + AssetConst.CCBBMapFiel_Majia;
		string mapFile = "";
		if (AssetConst.IOS_Assets_UseXXtea)
		{
			byte[] sourceFile = Core.FileTool.ReadBytesFromFile(localTargetFile);	
			var ivKeyStr = GetaesIvKey();
			mapFile = XXTea.DecryptXor(sourceFile, AssetConst.XXTeaKeyStr, AssetConst.CCBpKey, ivKeyStr);
		}
		else
		{
			mapFile = Core.FileTool.GetFileContent(localTargetFile);
		}
		
		if (!String.IsNullOrEmpty(mapFile))
		{
			aessMapDic = JsonMapper.ToObject<Dictionary<string, string>>(mapFile);
		}
	}
	
	/// <summary>
	/// Copies the first 16 characters of AssetConst.CCBpIVKey; a shorter value makes the indexing
	/// throw.
	/// </summary>
	public static string GetaesIvKey()
	{
		char[] key = new char[ivLenght];	
		for (var i = 0; i < key.Length; i++)
		{
			key[i] = AssetConst.CCBpIVKey[i];
		}

		var result = string.Join(string.Empty, key);
		return result;
	}

	/// <summary>
	/// Uses the IV that GetRandomIvKey recorded for subPath, so the table must hold the entries
	/// used at encryption.
	/// </summary>
	public static byte[] AESDecryptAABBByPath(byte[] srcData, string subPath, string strKey)
	{
		var ivKeyStr = GetAESSIvKeyBySubPath(subPath);

		return AESDecryptAABB(srcData, strKey, ivKeyStr, subPath);
	}
}
