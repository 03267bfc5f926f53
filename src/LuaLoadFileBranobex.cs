/*
 * Supplies Lua source bytes from asset bundles rather than loose files; LuaClientBranobex uses it
 * as its script loader.
 */
using LuaInterface;
using UnityEngine;

/// <summary>
/// 采用sesc-size方案进行资源加载
/// </summary>
public class LuaLoadFileBranobex : LuaFileUtils
{
    public static LuaFileUtils Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LuaLoadFileBranobex();
            }
            return instance;
        }
        protected set { instance = value; }
    }
    // 读取文件
    public override byte[] ReadFile(string fileName)
    {
        // The luapre bundle is tried first. If it has nothing, names starting with config in any
        // case go to the config bundle and all others to the lua bundle, with no further fallback,
        // so Config/lang never reaches the lua bundle.
        var temp = Core.Utilities.Resourcer.GetLua(AssetConst.GetAssetDir(AssetType.luaPre) + "luapre", fileName);
        if (temp != null)
            return temp;
        if (fileName != null && fileName.ToLower().StartsWith("config"))
            return Core.Utilities.Resourcer.GetLua(AssetConst.GetAssetDir(AssetType.cfg) + "config", fileName);
        return Core.Utilities.Resourcer.GetLua(AssetConst.GetAssetDir(AssetType.lua) + "lua", fileName);
    }
}
