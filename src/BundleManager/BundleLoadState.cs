/*
 * Enumerates four asset bundle release policies, numbered zero to three in declared order.
 */
namespace BundleManager
{
    public enum BundleLoadState
    {    
        Preload = 0, // 预加载，常驻内存
        NerverUnload,//永不释放，仅当退出游戏时释放，加载到缓存中
        UnloadOnUnloadAsset, // 调用Unload时释放
        UnloadImmediately,// assetbundle加完之后直接释放
    }
}
