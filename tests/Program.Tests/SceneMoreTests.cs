using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Assets.Scripts.SceneCutting;
using Branobex.Asset;
using Core;
using Core.Utilities;
using Map;
using UnityEngine;
using Xunit;
using EngineScenes = UnityEngine.SceneManagement.SceneManager;

namespace Program.Tests
{
    public class SceneMoreTests : PlayerTest
    {
        /// <summary>Steps the asset loaders and the sounds each frame, as the engine's update does.</summary>
        class Stepper : MonoBehaviour
        {
            void Update()
            {
                AssetMgr.instance.Step();
                Resourcer.Step();
                SoundManager.instance.Step();
            }
        }

        /// <summary>The game's host objects: GameConfig and an Engine kept idle (its Start would begin the update).</summary>
        public SceneMoreTests()
        {
            GameObject host = new GameObject("Game");
            host.SetActive(false);
            host.AddComponent<GameConfig>().platformTag = PlatformDataEnum.ixdevikTest;
            host.AddComponent<Engine>().enabled = false;
            host.SetActive(true);
            UnityEngine.Object.DontDestroyOnLoad(new GameObject("Steps").AddComponent<Stepper>());
        }

        /// <summary>A bundle of one entry in the cache, where AssetMgr looks for path + ".unity3d".</summary>
        void Bundle(string path, string entry, object content)
        {
            string file = Path.Combine(CacheDir, path + ".unity3d");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            byte[] data = content as byte[] ?? Encoding.UTF8.GetBytes((string)content);
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            using (Stream s = zip.CreateEntry(entry).Open())
            {
                s.Write(data, 0, data.Length);
            }
        }

        static GameObject At(string name, float x, float z, Transform parent = null)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent, false);
            go.transform.position = new Vector3(x, 0f, z);
            return go;
        }

        [Fact]
        public void GotoSceneLoadsTheMapThroughTheLoadingSceneWithProgressAndCallsBackWithTheMapId()
        {
            Bundle("scenes/map7", "map7.unity", "map7");
            List<string> loaded = new List<string>();
            Action<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> onLoaded = (scene, mode) => loaded.Add(scene.name);
            EngineScenes.sceneLoaded += onLoaded;
            List<float> progress = new List<float>();
            int mapId = 0;
            bool started = false;
            try
            {
                Branobex.Scene.SceneManager.GetIns().GotoScene("map7", 7, "7_2", () => started = true, id => mapId = id, progress.Add, 0);
                Assert.True(started);
                Assert.True(PlayerLoop.RunUntil(() => mapId != 0));
            }
            finally
            {
                EngineScenes.sceneLoaded -= onLoaded;
            }
            Assert.Equal(7, mapId);
            Assert.Equal("7_2", Branobex.Scene.SceneManager.GetIns().curMapSceneId);
            Assert.Equal(new[] { "Loading", "map7" }, loaded);
            Assert.True(AssetMgr.instance.CheckAssetCache("scenes/map7"));
            Assert.Equal(0f, progress[0]);
            Assert.Equal(1f, progress[progress.Count - 1]);
            Assert.Contains(progress, p => p > 0.5f && p < 1f);
            for (int i = 1; i < progress.Count; i++)
            {
                Assert.True(progress[i] >= progress[i - 1]);
            }
        }

        static AutoLoadScene.CutObject Cut(string asset, string name, float x, float z, int row, int column)
        {
            AutoLoadScene.CutObject cut = new AutoLoadScene.CutObject
            {
                assetPath = "/scene/" + asset + ".prefab",
                goName = "Props/" + name,
                active = true,
                position = new AutoLoadScene.Vector3Ser { x = x, z = z },
                rotation = new AutoLoadScene.Vector3Ser(),
                scale = new AutoLoadScene.Vector3Ser { x = 1f, y = 1f, z = 1f },
                rendererDatas = new List<AutoLoadScene.RendererData>
                {
                    new AutoLoadScene.RendererData { matPath = "/mat/" + asset + "_mat.mat", lightmapScaleIffset = new AutoLoadScene.Vector4Ser() }
                },
                globalRect = new List<List<int>> { new List<int> { row, column } }
            };
            return cut;
        }

        [Fact]
        public void AutoLoadSceneLoadsTheCellsAroundItsTargetAndUnloadsThoseItLeft()
        {
            foreach (string asset in new[] { "rock", "tree", "stone" })
            {
                Bundle("prefabs/scene/" + asset, asset + ".prefab", "{\"name\":\"" + asset + "\"}");
                Bundle("prefabs/mat/" + asset + "_mat", asset + "_mat.txt", asset);
            }
            // Cells are 8 units: the rock lies in cell (0, 0), the tree in cell (12, 12).
            List<AutoLoadScene.CutObject> cuts = new List<AutoLoadScene.CutObject> { Cut("rock", "Rock", 4f, 5f, 0, 0), Cut("tree", "Tree", 100f, 101f, 12, 12), Cut("stone", "Stone", 6f, 2f, 0, 0) };
            // A prop without materials is placed as well.
            cuts[2].rendererDatas.Clear();
            MemoryStream data = new MemoryStream();
            new BinaryFormatter().Serialize(data, cuts);
            Transform props = new GameObject("Props").transform;
            GameObject target = At("Target", 3f, 3f);
            AutoLoadScene streamer = new GameObject("Streamer").AddComponent<AutoLoadScene>();
            streamer.file = new TextAsset(data.ToArray());
            streamer.tagObj = target;
            bool chunkLoaded = false;
            streamer.SetCurChunkLoadDelegate(() => chunkLoaded = true);
            Func<string> children = () => string.Join(",", Enumerable.Range(0, props.childCount).Select(i => props.GetChild(i).name).OrderBy(n => n));

            Assert.True(PlayerLoop.RunUntil(() => chunkLoaded));
            Assert.Equal("Rock,Stone", children());
            Assert.Equal(new Vector3(4f, 0f, 5f), props.Find("Rock").position);

            target.transform.position = new Vector3(98f, 0f, 97f);
            Assert.True(PlayerLoop.RunUntil(() => children() == "Tree"));
            Assert.Equal(new Vector3(100f, 0f, 101f), props.GetChild(0).position);
        }

        [Fact]
        public void SceneResLoadOnDemandShowsTheObjectsOfTheCubesNearTheHero()
        {
            EngineScenes.LoadScene("town");
            Transform root = new GameObject("Scene").transform;
            GameObject near = At("rock", 4f, 4f, root), far = At("tree", 200f, 200f, root);
            foreach (GameObject go in new[] { near, far })
            {
                go.AddComponent<MeshFilter>();
                go.AddComponent<MeshRenderer>();
            }
            Bundle("scenes/town/town_data", "town_data.json", "{\"cubeList\":[{\"key\":0,\"uuidArray\":[\"0_0\"]},{\"key\":"
                + SceneResLoadOnDemand.ThreeD2index(200, 0, 200) + ",\"uuidArray\":[\"0_1\"]}],\"runtimeGameObjectResArray\":"
                + "[{\"uuid\":\"0_0\",\"resIDArray\":[0]},{\"uuid\":\"0_1\",\"resIDArray\":[1]}],\"pathArray\":[\"town/rockmesh\",\"town/treemesh\"]}");
            Bundle("scenes/town/rockmesh", "rockmesh.txt", "rock");
            Bundle("scenes/town/treemesh", "treemesh.txt", "tree");
            int viewGrid = SceneResLoadOnDemand.viewGrid;
            SceneResLoadOnDemand.viewGrid = 2;
            try
            {
                new GameObject("Loader").AddComponent<SceneResLoadOnDemand>();
                GameObject hero = At("Hero", 5f, 3f);
                SceneResLoadOnDemand.OnSceneStart();
                Assert.False(near.activeSelf);
                Assert.False(far.activeSelf);
                SceneResLoadOnDemand.SetTrsHero(hero.transform);

                Assert.True(PlayerLoop.RunUntil(() => near.activeSelf));
                Assert.False(far.activeSelf);
                Assert.Equal(new short[] { 0 }, SceneResLoadOnDemand.hadDownLoadOrLoadPathList.Keys);

                hero.transform.position = new Vector3(196f, 0f, 203f);
                Assert.True(PlayerLoop.RunUntil(() => far.activeSelf));
                Assert.False(near.activeSelf);
                Assert.Equal(new short[] { 1 }, SceneResLoadOnDemand.hadDownLoadOrLoadPathList.Keys);
            }
            finally
            {
                SceneResLoadOnDemand.viewGrid = viewGrid;
            }
        }

        [Fact]
        public void CameraActiveMgrActivatesOnlyTheObjectsInsideTheCameraFrustum()
        {
            GameObject eye = new GameObject("Main Camera");
            eye.tag = "MainCamera";
            eye.AddComponent<Camera>();
            GameObject ahead = At("ahead", 0f, 10f), behind = At("behind", 0f, -10f), aside = At("aside", 60f, 10f), runner = At("runner", 0f, 20f);
            CameraActiveMgr.Clear();
            CameraActiveMgr.InitScene();
            foreach (GameObject go in new[] { ahead, behind, aside })
            {
                CameraActiveMgr.AddActive(go, 1, false);
            }
            CameraActiveMgr.AddActive(runner, 2, true);

            CameraActiveMgr.UpdateAll();
            Assert.Equal(new[] { true, false, false, true }, new[] { ahead.activeSelf, behind.activeSelf, aside.activeSelf, runner.activeSelf });

            eye.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
            runner.transform.position = new Vector3(0f, 0f, 30f);
            CameraActiveMgr.UpdateAll();
            Assert.Equal(new[] { false, true, false, false }, new[] { ahead.activeSelf, behind.activeSelf, aside.activeSelf, runner.activeSelf });
            CameraActiveMgr.Clear();
        }

        static byte[] Wav(float seconds)
        {
            int rate = 8000, size = (int)(rate * seconds);
            MemoryStream wav = new MemoryStream();
            BinaryWriter w = new BinaryWriter(wav);
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            w.Write(36 + size);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16);
            w.Write((short)1);
            w.Write((short)1);
            w.Write(rate);
            w.Write(rate);
            w.Write((short)1);
            w.Write((short)8);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(size);
            w.Write(new byte[size]);
            return wav.ToArray();
        }

        [Fact]
        public void MusicPlaysAndIsRememberedTheSwitchesReachTheSourcesAndAFollowedSoundKeepsToItsObject()
        {
            Bundle("sound/music/town", "town.wav", Wav(3f));
            Bundle("sound/skill/hum", "hum.ogg", "OggS");
            SoundManager sound = SoundManager.instance = new SoundManager();
            sound.Init();
            Assert.True(sound.PlayMusic("town"));
            AudioSource music = GameObject.Find("SoundManager").GetComponents<AudioSource>().Single(s => s.loop);
            Assert.True(PlayerLoop.RunUntil(() => music.isPlaying));
            Assert.Equal("town", music.clip.name);
            Assert.Equal(3f, music.clip.length, 3);
            Assert.False(sound.PlayMusic("town"));
            sound.StopMusic();
            Assert.False(music.isPlaying);
            Assert.Equal("town", sound.GetLastMusic());

            AudioSource voice = sound.GetVoice();
            sound.musicVolume = 0.25f;
            sound.soundVolume = 0.5f;
            sound.isMusicOpen = false;
            Assert.Equal(new object[] { 0.25f, true, 0.5f, false }, new object[] { music.volume, music.mute, voice.volume, voice.mute });
            sound.isMusicOpen = true;
            sound.isAudioOpen = false;
            Assert.Equal(new object[] { false, true }, new object[] { music.mute, voice.mute });

            GameObject hero = At("Hero", 1f, 2f);
            sound.PlayAudioByGameObject(hero, "hum");
            FollowAudioSource follow = UnityEngine.Object.FindObjectOfType<FollowAudioSource>();
            Assert.True(PlayerLoop.RunUntil(() => follow.source.isPlaying));
            Assert.Equal("hum", follow.source.clip.name);
            Assert.Equal(new object[] { 0.5f, true }, new object[] { follow.source.volume, follow.source.mute });
            hero.transform.position = new Vector3(5f, 1f, 7f);
            PlayerLoop.RunFrame(0.1f);
            Assert.Equal(hero.transform.position, follow.transform.position);

            sound.RemoveFollowAudio(hero.GetInstanceID());
            Assert.False(follow.source.isPlaying);
            PlayerLoop.RunFrame(0.1f);
            Assert.True(follow == null);
        }
    }
}
