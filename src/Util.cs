using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Core;
using Core.Utilities;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Rendering.PostProcessing;

/// <summary>
/// 通用工具：md5、时间戳、本地键值、文本读写、证书、图片加载
/// </summary>
public static class Util
{
    //是否清理缓存
    public static bool isClearCache = false;

    private static readonly DateTime _epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// 小写16进制md5
    /// </summary>
    public static string md5(string source)
    {
        return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(source))).Replace("-", "").ToLower();
    }

    public static string md5file(string file)
    {
        using (FileStream fs = File.OpenRead(file))
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(fs)).Replace("-", "").ToLower();
        }
    }

    /// <summary>
    /// 当前时间戳(毫秒)
    /// </summary>
    public static long GetTime()
    {
        return (long)(DateTime.UtcNow - _epoch).TotalMilliseconds;
    }

    public static long GetTimeStampMs()
    {
        return GetTime();
    }

    /// <summary>
    /// 把 \uXXXX 转回字符
    /// </summary>
    public static string UnicodeDecode(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return str;
        }
        return Regex.Replace(str, @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
    }

    public static string GetString(string key)
    {
        return PlayerPrefs.GetString(key);
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    public static bool HasKey(string key)
    {
        return PlayerPrefs.HasKey(key);
    }

    public static string LocalPath(string path)
    {
        if (path.StartsWith("file://"))
        {
            path = path.Substring("file://".Length);
            while (path.StartsWith("//"))
            {
                path = path.Substring(1);
            }
        }
        return path;
    }

    /// <summary>
    /// 读取文本，路径可带 file:// 前缀；文件不存在时返回空串
    /// </summary>
    public static string ReadTextByPath(string path, bool isLog = true, bool isStreaming = false, bool isEncrypt = false)
    {
        path = LocalPath(path);
        if (!File.Exists(path))
        {
            if (isLog)
            {
                Logger.LogWarning("Util:ReadTextByPath() not exist: " + path);
            }
            return "";
        }
        return File.ReadAllText(path);
    }

    public static void WriteTextByPath(string path, string content, bool isLog = true)
    {
        path = LocalPath(path);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, content);
        if (isLog)
        {
            Logger.Log("Util:WriteTextByPath() " + path);
        }
    }

    public static void WriteBytestByPath(string path, byte[] bytes)
    {
        path = LocalPath(path);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, bytes);
    }

    /// <summary>
    /// 读取 Resources 下的文本
    /// </summary>
    public static string ReadResourcesText(string path, bool isUnload = true, bool isLog = false)
    {
        TextAsset ta = Resources.Load<TextAsset>(path);
        if (ta == null)
        {
            if (isLog)
            {
                Logger.LogWarning("Util:ReadResourcesText() not exist: " + path);
            }
            return "";
        }
        string text = ta.text;
        if (isUnload)
        {
            Resources.UnloadAsset(ta);
        }
        return text;
    }

    public static void AddCertificatesSignedWithASpecificPublicKey(UnityWebRequest www)
    {
        www.certificateHandler = new Core.Net.AcceptAllCertificatesSignedWithASpecificPublicKey();
    }

    /// <summary>
    /// 异步加载后处理资源并挂上 PostProcessLayer
    /// </summary>
    public static void DynamicAddLayerScript(GameObject go, Action cb)
    {
        Resourcer.GetAsset("prefabs/postprocessing/PostProcessResources", (obj, success) =>
        {
            if (success && go != null)
            {
                PostProcessLayer layer = go.GetComponent<PostProcessLayer>();
                if (layer == null)
                {
                    layer = go.AddComponent<PostProcessLayer>();
                    layer.Init((PostProcessResources)obj);
                    layer.volumeTrigger = go.transform;
                }
                if (cb != null)
                {
                    cb();
                }
            }
        });
    }

    /// <summary>
    /// 从本地图片文件创建贴图，设置给 UITexture 后回调
    /// </summary>
    public static void SetTexture2DFromAllPath(int width, int height, string format, string path, UITexture uiTexture, Action<Texture2D> cb)
    {
        path = LocalPath(path);
        if (!File.Exists(path))
        {
            Logger.LogWarning("Util:SetTexture2DFromAllPath() not exist: " + path);
            return;
        }
        Texture2D tex = new Texture2D(width, height, (TextureFormat)Enum.Parse(typeof(TextureFormat), format), false);
        tex.LoadImage(File.ReadAllBytes(path));
        if (uiTexture != null)
        {
            uiTexture.mainTexture = tex;
        }
        if (cb != null)
        {
            cb(tex);
        }
    }
}

public static class StringExtension
{
    /// <summary>
    /// 与文化无关的小写
    /// </summary>
    public static string ToLowerEx(this string str)
    {
        return str == null ? null : str.ToLowerInvariant();
    }
}
