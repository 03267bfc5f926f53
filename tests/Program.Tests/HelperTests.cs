using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Core;
using MsgPack;
using Xunit;

namespace Program.Tests
{
    public class HelperTests : PlayerTest
    {
        string MakeFolder(string name)
        {
            string dir = Path.Combine(CacheDir, name);
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "a.txt"), string.Concat(Enumerable.Repeat("hello upk ", 200)));
            File.WriteAllBytes(Path.Combine(dir, "sub", "b.bin"), Enumerable.Range(0, 3000).Select(i => (byte)(i * 7)).ToArray());
            File.WriteAllText(Path.Combine(dir, "skip.meta"), "x");
            return dir;
        }

        void AssertSameFiles(string src, string dst)
        {
            Assert.Equal(File.ReadAllBytes(Path.Combine(src, "a.txt")), File.ReadAllBytes(Path.Combine(dst, "a.txt")));
            Assert.Equal(File.ReadAllBytes(Path.Combine(src, "sub", "b.bin")), File.ReadAllBytes(Path.Combine(dst, "sub", "b.bin")));
            Assert.False(File.Exists(Path.Combine(dst, "skip.meta")));
        }

        [Fact]
        public void PackFolderPacksAndUnpacksWithLz4AndGzip()
        {
            string src = MakeFolder("src");
            string upk = Path.Combine(CacheDir, "update.upk");
            Assert.True(PackFolder.Pack(src, upk, new[] { ".meta" }, LZ4Helper.Compress) > 0);
            long last = 0, total = 0;
            PackFolder.Unpack(upk, Path.Combine(CacheDir, "out1"), (cur, max) => { last = cur; total = max; }, LZ4Helper.DeCompress);
            AssertSameFiles(src, Path.Combine(CacheDir, "out1"));
            Assert.Equal(total, last);

            string upk2 = Path.Combine(CacheDir, "update2.upk");
            PackFolder.Pack2(src, upk2, new[] { ".meta" }, GZIPHelper.Compress);
            PackFolder.Unpack2(upk2, Path.Combine(CacheDir, "out2"), null, GZIPHelper.DeCompress);
            AssertSameFiles(src, Path.Combine(CacheDir, "out2"));

            File.Delete(Path.Combine(src, "skip.meta"));
            string zip = Path.Combine(CacheDir, "update.zip");
            ZIPHelper.ZipCompress(src + "/", zip, "*", 9);
            ZIPHelper.ZipDecompress(zip, Path.Combine(CacheDir, "out3") + "/");
            AssertSameFiles(src, Path.Combine(CacheDir, "out3"));

            string rarZip = Path.Combine(CacheDir, "winrar.zip");
            using (ZipArchive z = ZipFile.Open(rarZip, ZipArchiveMode.Create))
            {
                z.CreateEntry("sub/");
                z.CreateEntryFromFile(Path.Combine(src, "a.txt"), "a.txt");
                z.CreateEntryFromFile(Path.Combine(src, "sub", "b.bin"), "sub/b.bin");
            }
            Directory.CreateDirectory(Path.Combine(CacheDir, "out4"));
            int done = 0, sum = -1;
            PackFolder.UnpackZip(rarZip, Path.Combine(CacheDir, "out4"), (cur, max) => { done = cur; sum = max; }, null, true, 0);
            Assert.Equal(sum, done);
            AssertSameFiles(src, Path.Combine(CacheDir, "out4"));
        }

        [Fact]
        public void RarCompressExtractsAnArchiveAndRefusesEntriesOutsideTheFolder()
        {
            string archive = Path.Combine(CacheDir, "pack.zip");
            using (ZipArchive z = ZipFile.Open(archive, ZipArchiveMode.Create))
            {
                using (StreamWriter w = new StreamWriter(z.CreateEntry("dir/c.txt").Open()))
                {
                    w.Write("rar content");
                }
            }
            List<string> files = new List<string>();
            long done = -1;
            new RarCompress().DeCompress(archive, Path.Combine(CacheDir, "rar"), (cur, max) => done = cur, 0, true, files);
            Assert.Equal("rar content", File.ReadAllText(Path.Combine(CacheDir, "rar", "dir", "c.txt")));
            Assert.Equal(new[] { Path.Combine("dir", "c.txt") }, files);
            Assert.Equal(new FileInfo(archive).Length, done);

            string evil = Path.Combine(CacheDir, "evil.zip");
            using (ZipArchive z = ZipFile.Open(evil, ZipArchiveMode.Create))
            {
                z.CreateEntry("../outside.txt");
            }
            Assert.Throws<InvalidDataException>(() => new RarCompress().DeCompress(evil, Path.Combine(CacheDir, "rar2"), null));
        }

        [Fact]
        public void LzmaCompressThenDecompressGivesTheFileBackWithProgress()
        {
            string file = Path.Combine(CacheDir, "big.bin"), packed = file + ".lzma", back = file + ".back";
            byte[] data = Enumerable.Range(0, 200000).Select(i => (byte)(i % 251 ^ i / 1000)).ToArray();
            File.WriteAllBytes(file, data);
            List<long> progress = new List<long>();
            FileTool.Compress(file, packed, new CodeProgress((size, done) => progress.Add(done)));
            Assert.True(new FileInfo(packed).Length < data.Length);
            Assert.Equal(data.Length, progress.Last());

            progress.Clear();
            FileTool.DeCompressedBytesAndSave(packed, back, new CodeProgress((size, done) => progress.Add(done)));
            Assert.Equal(data, File.ReadAllBytes(back));
            Assert.Equal(data.Length, progress.Last());

            File.WriteAllBytes(file, new byte[0]);
            FileTool.Compress(file, packed);
            FileTool.DeCompressedBytesAndSave(packed, back);
            Assert.Empty(File.ReadAllBytes(back));
        }

        [Fact]
        public void XxteaRoundTripsAndAWrongKeyDoesNotGiveTheTextBack()
        {
            byte[] key = Encoding.UTF8.GetBytes("0123456789abcdef");
            byte[] data = Encoding.UTF8.GetBytes("secret bundle bytes");
            byte[] enc = XXTea.Encrypt(data, key);
            Assert.NotEqual(data, enc);
            Assert.Equal(data, XXTea.Decrypt(enc, key));

            string text = XXTea.Encrypt("玩家 text", "key-1");
            Assert.Equal("玩家 text", XXTea.Decrypt(text, "key-1"));
            Assert.NotEqual("玩家 text", DecryptOrNull(text, "key-2"));

            byte[] xored = XXTea.EncryptXor((byte[])data.Clone(), key);
            Assert.NotEqual(data, xored);
            Assert.Equal(data, XXTea.DecryptXor(xored, key));
        }

        static string DecryptOrNull(string text, string key)
        {
            try
            {
                return XXTea.Decrypt(text, key);
            }
            catch (Exception)
            {
                return null;
            }
        }

        [Fact]
        public void PlayerPrefsKeepValuesInItsFileAcrossARun()
        {
            PlayerPrefs.SetInt("level", 12);
            PlayerPrefs.SetFloat("volume", 0.5f);
            PlayerPrefs.SetString("name", "hero");
            PlayerPrefs.SetString("gone", "x");
            PlayerPrefs.DeleteKey("gone");

            PlayerPrefs.isInited = false;
            PlayerPrefs.DeleteAll();
            PlayerPrefs.isInited = false;
            Assert.Equal(12, PlayerPrefs.GetInt("level"));
            Assert.Equal(0.5f, PlayerPrefs.GetFloat("volume"));
            Assert.Equal("hero", PlayerPrefs.GetString("name"));
            Assert.False(PlayerPrefs.HasKey("gone"));
            Assert.Equal(7, PlayerPrefs.GetInt("missing", 7));

            PlayerPrefs.DeleteAll();
            Assert.False(PlayerPrefs.HasKey("level"));
        }

        [Fact]
        public void UserConfigKeepsValuesAcrossAReload()
        {
            UserConfig config = UserConfig.GetInstance();
            config.SetConfig("music", "on");
            config.SetConfig("server", "s1:8080,s2");
            config.Save();
            typeof(UserConfig).GetField("instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
            Assert.Equal("on", UserConfig.GetInstance().GetValue("music"));
            Assert.Equal("s1:8080,s2", UserConfig.GetInstance().GetValue("server"));
        }

        [Fact]
        public void MsgPackRoundTripsAndNetDataEventConvertsToPlainValues()
        {
            MessagePackObjectDictionary dic = new MessagePackObjectDictionary();
            dic.Add("t", 0);
            dic.Add("name", "hero");
            byte[] bytes = MsgPackSerializeHelp.Serialize(dic);
            MessagePackObject back = MsgPackSerializeHelp.Deserialize<MessagePackObject>(bytes);
            Dictionary<string, object> plain = (Dictionary<string, object>)new Branobex.Events.NetDataEvent().Convert(back);
            Assert.Equal(0L, plain["t"]);
            Assert.Equal("hero", plain["name"]);
        }

        [Fact]
        public void VersionDataRoundTripsItsRecordAndVersionsCompareAsTheCodeDoes()
        {
            string record = "win;3;1.0.3;4=100,5=250;1.0.5;105;;6=900;";
            VersionData data = new VersionData().SetData(record);
            Assert.Equal(3, data.appVersion);
            Assert.Equal(5, data.updateVersion);
            Assert.Equal(250, data.GetUpdateVersionSize(4));
            Assert.Equal(record, data.GetData());
            Assert.Equal(record, new VersionData().SetData(data.GetData()).GetData());

            Assert.True(new VersionConfig { version = "1.2.10" }.versionValue > new VersionConfig { version = "1.2.9" }.versionValue);
        }

        [Fact]
        public void LoggerDropsMessagesBelowItsLevel()
        {
            List<string> seen = new List<string>();
            UnityEngine.Application.LogCallback cb = (msg, stack, type) => seen.Add(msg);
            UnityEngine.Application.logMessageReceived += cb;
            Logger.LogLevel old = Logger.level;
            try
            {
                Logger.level = Logger.LogLevel.WARNING;
                Logger.Log("debug line");
                Logger.LogWarning("warn line");
                Logger.LogError("error {0}", 1);
            }
            finally
            {
                Logger.level = old;
                UnityEngine.Application.logMessageReceived -= cb;
            }
            Assert.Equal(2, seen.Count);
            Assert.EndsWith("warn line", seen[0]);
            Assert.EndsWith("error 1", seen[1]);
        }
    }
}
