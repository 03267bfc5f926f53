using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

namespace Program.Tests
{
    public class EngineIoTests : PlayerTest
    {
        class Runner : MonoBehaviour
        {
        }

        public class BundleProbe : MonoBehaviour
        {
            public int count;
            public Transform target;
            internal bool awoke;

            void Awake()
            {
                awoke = true;
            }
        }

        static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Serves /file, echoes a POST's content type and form fields, answers 404 otherwise.</summary>
        static HttpListener Serve(byte[] file, out string prefix)
        {
            prefix = "http://127.0.0.1:" + FreePort() + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try
                    {
                        ctx = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    byte[] body = new byte[0];
                    if (ctx.Request.HttpMethod == "POST")
                    {
                        System.Collections.Specialized.NameValueCollection form = HttpUtility.ParseQueryString(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                        body = Encoding.UTF8.GetBytes(ctx.Request.ContentType + "|" + form["name"] + "|" + form["id"]);
                    }
                    else if (ctx.Request.Url.AbsolutePath == "/file")
                    {
                        body = file;
                    }
                    else
                    {
                        ctx.Response.StatusCode = 404;
                    }
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        /// <summary>Sends the request from a coroutine, as the game does, and runs frames until it ends.</summary>
        static UnityWebRequest Send(UnityWebRequest request)
        {
            bool done = false;
            new GameObject("runner").AddComponent<Runner>().StartCoroutine(Wait(request, () => done = true));
            Assert.True(PlayerLoop.RunUntil(() => done));
            return request;
        }

        static IEnumerator Wait(UnityWebRequest request, Action done)
        {
            yield return request.SendWebRequest();
            done();
        }

        [Fact]
        public void GetAndPostReachAServerAndFailuresAreSorted()
        {
            string prefix;
            using (Serve(Encoding.UTF8.GetBytes("hello"), out prefix))
            {
                UnityWebRequest get = Send(UnityWebRequest.Get(prefix + "file"));
                Assert.Equal(UnityWebRequest.Result.Success, get.result);
                Assert.Equal(200, get.responseCode);
                Assert.Equal("hello", get.downloadHandler.text);

                WWWForm form = new WWWForm();
                form.AddField("name", "a b&c=d");
                form.AddField("id", 7);
                UnityWebRequest post = Send(UnityWebRequest.Post(prefix + "login", form));
                Assert.Equal("application/x-www-form-urlencoded|a b&c=d|7", post.downloadHandler.text);

                UnityWebRequest missing = Send(UnityWebRequest.Get(prefix + "missing"));
                Assert.Equal(UnityWebRequest.Result.ProtocolError, missing.result);
                Assert.Equal("HTTP/1.1 404 Not Found", missing.error);
            }
            UnityWebRequest closed = Send(UnityWebRequest.Get("http://127.0.0.1:" + FreePort() + "/file"));
            Assert.Equal(UnityWebRequest.Result.ConnectionError, closed.result);
            Assert.Equal("Cannot connect to destination host", closed.error);
        }

        [Fact]
        public void FileHandlerWritesTheBody()
        {
            byte[] file = new byte[300000];
            new System.Random(1).NextBytes(file);
            string prefix, path = Path.Combine(CacheDir, "bundle.unity3d");
            using (Serve(file, out prefix))
            {
                UnityWebRequest www = UnityWebRequest.Get(prefix + "file");
                www.downloadHandler = new DownloadHandlerFile(path);
                Send(www);
                www.Dispose();
            }
            Assert.Equal(file, File.ReadAllBytes(path));
        }

        [Fact]
        public void BundleEntriesLoadAsAssetsAndPrefabsInstantiate()
        {
            string path = Path.Combine(CacheDir, "ui.unity3d");
            Texture2D image = new Texture2D(3, 2);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Add(zip, "Assets/Text/readme.txt", "text body");
                Add(zip, "Assets/UI/icon.png", image.EncodeToPNG());
                Add(zip, "Assets/UI/Panel.prefab", "{\"name\":\"Panel\",\"components\":[{\"type\":\"BundleProbe\",\"fields\":"
                    + "{\"count\":3,\"target\":{\"ref\":\"Body/Label\"}}}],\"children\":[{\"name\":\"Body\",\"children\":"
                    + "[{\"name\":\"Label\",\"position\":[1,2,3]}]}]}");
            }
            Assert.Null(AssetBundle.LoadFromFile(path, 12345u));
            AssetBundle bundle = AssetBundle.LoadFromFile(path);

            Assert.Equal("text body", bundle.LoadAsset<TextAsset>("readme").text);
            Texture2D icon = bundle.LoadAsset<Texture2D>("icon.png");
            Assert.Equal(3, icon.width);
            Assert.Equal(2, icon.height);

            GameObject prefab = bundle.LoadAsset<GameObject>("panel");
            Assert.False(prefab.GetComponent<BundleProbe>().awoke);
            GameObject copy = UnityEngine.Object.Instantiate(prefab);
            PlayerLoop.RunFrame(0.1f);
            Assert.True(copy.activeInHierarchy);
            Assert.Null(copy.transform.parent);
            BundleProbe probe = copy.GetComponent<BundleProbe>();
            Assert.True(probe.awoke);
            Assert.Equal(3, probe.count);
            Assert.Same(copy.transform.Find("Body/Label"), probe.target);
            Assert.Equal(new Vector3(1f, 2f, 3f), probe.target.localPosition);
            Assert.Null(GameObject.Find("Panel"));
            Assert.Null(AssetBundle.LoadFromFile(path));
            bundle.Unload(true);
        }

        static void Add(ZipArchive zip, string name, object content)
        {
            byte[] data = content as byte[] ?? Encoding.UTF8.GetBytes((string)content);
            using (Stream s = zip.CreateEntry(name).Open())
            {
                s.Write(data, 0, data.Length);
            }
        }
    }
}
