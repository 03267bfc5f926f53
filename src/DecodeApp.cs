/*
 * Copies a list of files from the streaming-assets location into the local cache, reporting
 * progress and then one completion or error through callbacks. The caller gets an instance from
 * CreateDecodeApp, calls Start once with the file list and callbacks, then calls Update each frame
 * until a callback fires. Subclasses do the work in OnStart and OnUpdate and finish through
 * OnComplete or OnError, which set _isEnd so later Update calls do nothing. DecodeAppUnity keeps
 * up to ten requests in flight and writes each finished download to AssetConst.localCacheURI under
 * the same relative path.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System;


public abstract class DecodeApp
    {

        protected Action<int, int> _onProcess;
        protected Action _onComplete;
        protected Action<Core.VersionMgr.ErrorType, string> _onError;
        protected bool _isEnd = false;
        protected List<string> _streamingFiles;

        protected abstract void OnStart();

        protected abstract void OnUpdate();

		public static DecodeApp CreateDecodeApp()
		{
			DecodeApp decodeApp = null;
			// Android gets DecodeAppAndroid; every other platform, mobile or desktop, gets
			// DecodeAppUnity.
			if (Application.isMobilePlatform)
			{
				if (Application.platform == RuntimePlatform.Android)
				{
					decodeApp = new DecodeAppAndroid();
				}
				else //iphone
				{
					decodeApp = new DecodeAppUnity();
				}
			}
			else
				decodeApp = new DecodeAppUnity();

			return decodeApp;
		}

		public void Start(List<string> streamingFiles, Action<int, int> onProcess, Action onComplete, Action<Core.VersionMgr.ErrorType, string> onError)
        {
            _streamingFiles = streamingFiles;
            _onProcess = onProcess;
            _onComplete = onComplete;
            _onError = onError;
            // Resetting _isEnd lets the same instance run again after an earlier run ended.
            _isEnd = false;

            OnStart();
        }

        public void Update()
        {
            if (_isEnd)
            {
                return;
            }

            OnUpdate();
        }

        protected void OnProcess(int i, int n)
        {
            if (_onProcess != null)
            {
                _onProcess(i, n);
            }
        }

        protected void OnComplete()
        {
            // Set before the callback runs, so any Update from this point on returns at once.
            _isEnd = true;
            if (_onComplete != null)
            {
                _onComplete();
            }
        }

    	protected void OnError(string msg)
        {
            _isEnd = true;
            if (_onError != null)
            {
                // Every failure is reported as ErrorType.io, with the message built by the caller.
                _onError(Core.VersionMgr.ErrorType.io, msg);
            }
        }


    }

	public class DecodeAppUnity : DecodeApp
	{
        protected override void OnStart()
        {
            // Counters reset on each start; the loop primes up to wwwNum requests, fewer for a
            // short list because DodeAppNext returns once _loadIndex reaches the end.
            _loadIndex = 0;
            _decodeNum = 0;
            _lastRate = 0;
            for (var i = 0; i < wwwNum; ++i)
            {
                DodeAppNext();
            }
        }

        int wwwNum = 10;
        int _loadIndex = 0;
        int _decodeNum = 0;
        int _lastRate = 0;
        /// <summary>
        /// Requests in flight, keyed by relative path; Dictionary.Add throws ArgumentException if
        /// the list holds the same path twice while the first is still pending.
        /// </summary>
        Dictionary<string,UnityWebRequest> _wwwdic = new Dictionary<string, UnityWebRequest>();

        void DodeAppNext()
        {
            if (_loadIndex >= _streamingFiles.Count)
            {
                return;
            }

			string loadPath = _streamingFiles[_loadIndex];

			UnityWebRequest www = UnityWebRequest.Get(AssetConst.www_localStreamURI + loadPath);
			Util.AddCertificatesSignedWithASpecificPublicKey(www);
			_wwwdic.Add(loadPath, www);
			www.SendWebRequest();
			_loadIndex++;
        }

        protected override void OnUpdate()
        {
            // Completion is checked at the top of a frame, so OnComplete fires one Update after
            // the last file is written; an empty list completes on the first Update.
            if (_decodeNum >= _streamingFiles.Count)
            {
                _lastRate = 0;
                OnComplete();
                return;
            }

            // Reports progress in quarters: with 40 files Count/4 is 10, so 25 decoded files give
            // rate 2, and the log fires only when the rate changes. Lists under 4 files skip this,
            // which also keeps Count/4 from being zero in the division.
            if (_streamingFiles.Count >= 4 && _lastRate != _decodeNum / (_streamingFiles.Count / 4))
            {
                _lastRate = _decodeNum / (_streamingFiles.Count / 4);
                LogHelp.instance.DecodeGameFinishHttp(_lastRate);
            }

            OnProcess(_decodeNum, _streamingFiles.Count);

            // Keys are copied first because the loop removes entries and adds new requests, which
            // would break enumeration of the live dictionary.
            List<string> keyList = new List<string>(_wwwdic.Keys); 
            for(int i = keyList.Count-1;i >= 0;i--)
			{
				string streamingCurrentFile = keyList[i];
				UnityWebRequest www = _wwwdic[streamingCurrentFile];
                if (www == null)
                    continue;

                if (www.isDone == false)
                    continue;

                string error = www.error;
                // One failed request ends the whole run: all other pending requests are disposed,
                // the dictionary is cleared and the error is reported as 'file;error'.
                if (error != null)
				{
					www.Dispose();
					www = null;
					_wwwdic.Remove(streamingCurrentFile);
					_decodeNum++;
					foreach (var pending in _wwwdic.Values)
					{
						if (pending != null)
							pending.Dispose();
					}
					_wwwdic.Clear();
					OnError(string.Format("{0};{1}", streamingCurrentFile, error));
					return;
				}


				byte[] bytes = www.downloadHandler.data;
				www.Dispose();
				www = null;
				_wwwdic.Remove(streamingCurrentFile);
				// Each success writes the file and at once refills the freed slot; the new request
				// is not in keyList, so it is first checked on the next frame.
				DeCodeFile(bytes, streamingCurrentFile);
				bytes = null;
				DodeAppNext();
            }
            
        }

        void DeCodeFile(byte[] bs, string streamingCurrentFile)
        {
            // The bytes are written as downloaded; no decryption happens at this stage.
            Core.FileTool.WriteBytesToFile(AssetConst.localCacheURI + streamingCurrentFile, bs, false);
            _decodeNum++;
		}
	}

	/// <summary>
	/// Unity reads an APK's streaming assets through UnityWebRequest, so the copy is DecodeAppUnity's.
	/// </summary>
	public class DecodeAppAndroid : DecodeAppUnity
		{

		protected override void OnStart()
		{
			base.OnStart();
		}
       
		protected override void OnUpdate()
		{
			base.OnUpdate();
		}
	}
