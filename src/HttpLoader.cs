/*
 * Runs GET, raw-byte POST, form POST and image-download requests as coroutines on a MonoBehaviour
 * and hands each finished UnityWebRequest to a caller's callback. Every request gets
 * Util.AddCertificatesSignedWithASpecificPublicKey before sending, and every path ends in
 * tryDisHandler, which calls the callback and then disposes the request. Loader uses the
 * MonoBehaviour given to the constructor, while the loader and downloadPicture overloads take one
 * per call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

public class HttpLoader  {

	public delegate void HttpCallback(UnityWebRequest www);
	UnityEngine.MonoBehaviour m_target;
	public HttpLoader(MonoBehaviour target) {
		this.m_target = target;
	}

	//尝试回调
	void tryDisHandler(HttpCallback handler, UnityWebRequest www){
		// The callback runs before Dispose, so it must read data or error during the call and not
		// keep the request; with a null handler the request is still disposed.
		if(handler != null)
		{
			handler(www);
		}
        if (www != null)
        {
            www.Dispose();
            www = null;
        }
    }
	#region http
	private IEnumerator httpLoad(string url, HttpCallback handler) {
		UnityWebRequest www = UnityWebRequest.Get(url);
		Util.AddCertificatesSignedWithASpecificPublicKey(www);
        yield return www.SendWebRequest();
        tryDisHandler(handler, www);
    }
    #endregion


    #region httpDownloadPicture
    IEnumerator httpDownloadPicture(string url,string imgType ,string savePath,HttpCallback handler)
    {
        Debug.Log("httpDownloadPicture() url:" + url + ",imgType:" + imgType +",savePath:" + savePath);

        var www = UnityWebRequest.Get(url);
		Util.AddCertificatesSignedWithASpecificPublicKey(www);
		// true asks for a readable texture, which EncodeToJPG, EncodeToPNG and EncodeToEXR need to
		// read pixel data.
		DownloadHandlerTexture downloadHandlerTexture = new DownloadHandlerTexture(true);
        www.downloadHandler = downloadHandlerTexture;

        yield return www.SendWebRequest();

        Debug.Log("httpDownloadPicture() end");
        if (www.error == null)
        {
            Texture2D mytexture2d = downloadHandlerTexture.texture;//获取到的图片

            byte[] bytes =null;
            // imgType is matched case-sensitively against 'jpg', 'png' and 'exr'; anything else,
            // such as 'JPG' or null, is encoded as JPEG.
            if ("jpg".Equals(imgType))
            {
                bytes = mytexture2d.EncodeToJPG();
            }
            else if ("png".Equals(imgType))
            {
                bytes = mytexture2d.EncodeToPNG();
            }
            else if ("exr".Equals(imgType))
            {
                bytes = mytexture2d.EncodeToEXR();
            }else{
                bytes = mytexture2d.EncodeToJPG();
            }
                  
            // File.WriteAllBytes overwrites any file at savePath; on a failed request nothing is
            // written, but the handler is still called.
            File.WriteAllBytes(savePath, bytes);
        }
        else {
            Debug.LogError("httpDownloadPicture() www.error:" + www.error + ",url:" + url);
        }
        tryDisHandler(handler, www);
    }
    #endregion


    #region httpPost
    private IEnumerator httpLoad(string url, byte[] postData, HttpLoader.HttpCallback handler){
		// postData goes into the body unchanged, and DownloadHandlerBuffer is attached so the
		// callback can read the response.
		UnityWebRequest www = new UnityWebRequest(url, "POST");
		Util.AddCertificatesSignedWithASpecificPublicKey(www);
		www.uploadHandler = new UploadHandlerRaw(postData);
		www.downloadHandler = new DownloadHandlerBuffer();
		yield return www.SendWebRequest();
		tryDisHandler(handler, www);
	}

	private IEnumerator httpLoad(string url, WWWForm form, HttpLoader.HttpCallback handler){
		UnityWebRequest www = UnityWebRequest.Post(url,form);
		Util.AddCertificatesSignedWithASpecificPublicKey(www);
		yield return www.SendWebRequest();
		tryDisHandler(handler, www);
	}
	#endregion


	#region 公开接口

	public void Loader(string url, HttpCallback handler)
	{
		// Without a target no coroutine starts and the handler is never called.
		if(this.m_target == null)
		{
			Debug.LogError("HttpLoader Loader m_target is nil");
		}
        else
        {
		    m_target.StartCoroutine(httpLoad(url,handler));
        }
	}

	public void loader(MonoBehaviour target, string url, HttpCallback handler){
		target.StartCoroutine(httpLoad(url,handler));
	}

    public void downloadPicture(MonoBehaviour target, string url,string imgType,string path, HttpCallback handler)
    {
        Debug.Log("downloadPicture() url:" + url + ",imgType:" + imgType + ",path:" + path);
        target.StartCoroutine(httpDownloadPicture(url, imgType, path, handler));
    }

    public void loader(MonoBehaviour target, string url, byte[] postData, HttpCallback handler){
		target.StartCoroutine(httpLoad(url,postData,handler));
	}

	public void loader(MonoBehaviour target, string url, WWWForm form, HttpCallback handler){
		target.StartCoroutine(httpLoad(url,form,handler));
	}
	#endregion
}
