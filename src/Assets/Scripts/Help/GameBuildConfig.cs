/*
 * Holds packaging switches for a build: whether output is packed as OBB or AAB, whether a new API
 * is used, and a compression mode name. The parameterless constructor, which [Preserve] keeps from
 * being stripped, logs a message and resets all four fields.
 */
using UnityEngine;
using UnityEngine.Scripting;

namespace Assets.Scripts.Help
{
    /// <summary>
    /// 构建资源配置，打出release/test资源的区别，是否构建为obb和aab
    /// </summary>
    public class GameBuildConfig
    {
        public bool is_obb = false;
        public bool is_aab = false;
        public bool is_use_new_api = false;
        public string compress_mode = "defualt";
        [Preserve]
        public GameBuildConfig()
        {
            
            Debug.Log("default "+"gameBuildConfig create");
            is_aab = false;
            is_obb = false;
            is_use_new_api = false;
            compress_mode = "default";
        }

        public GameBuildConfig(bool isObb, bool isAab, bool isUseNewAPI, string compressMode)
        {
            is_obb = isObb;
            is_aab = isAab;
            is_use_new_api = isUseNewAPI;
            compress_mode = compressMode;
        }
    }
}
