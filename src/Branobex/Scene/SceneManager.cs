using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Branobex.Scene
{
    /// <summary>
    /// Map changes for Lua: scene loads by name over the engine's scene manager, and the loading
    /// sequence (loading scene, bundle, additive load, progress) through SceneLoader.
    /// </summary>
    public class SceneManager
    {
        private static SceneManager _ins;
        private string _curMapSceneId;

        public static SceneManager GetIns()
        {
            if (_ins == null)
            {
                _ins = new SceneManager();
            }
            return _ins;
        }

        /// <summary>The map scene id of the last GotoScene or 0x0302 answer.</summary>
        public string curMapSceneId
        {
            get { return _curMapSceneId; }
        }

        /// <summary>Makes the persistent SceneLoader that GotoScene runs on.</summary>
        public void InitGameScene()
        {
            if (SceneLoader.instance == null)
            {
                new GameObject("SceneLoader").AddComponent<SceneLoader>();
            }
        }

        /// <summary>
        /// Loads levelName through the loading scene. onStart runs first, onProgress gets 0 to 1 and
        /// onComplete gets mapId when the map is in. The last number is passed by Lua and not used.
        /// </summary>
        public void GotoScene(string levelName, int mapId, string mapSceneId, Action onStart, Action<int> onComplete, Action<float> onProgress, int flag)
        {
            _curMapSceneId = mapSceneId;
            InitGameScene();
            if (onStart != null)
            {
                onStart();
            }
            SceneLoader.instance.GotoScene(levelName, onComplete, onProgress, mapId);
        }

        /// <summary>The server's answer to entering a map, passed on by Lua: it names the map scene now current.</summary>
        public void LuaOnRsp0x0302(string mapSceneId, string levelName)
        {
            _curMapSceneId = mapSceneId;
        }

        public void SetLightActive(bool active)
        {
            InitGameScene();
            SceneLoader.instance.SetLightActive(active);
        }

        public static void LoadLevel(string levelName)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(levelName);
        }

        public static AsyncOperation LoadLevelAdditiveAsync(string levelName)
        {
            return UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(levelName, LoadSceneMode.Additive);
        }
    }
}
