/*
 * Per-bundle record. Version and size default to -1, load state to UnloadOnUnloadAsset, and store
 * position to Building.
 */
namespace BundleManager
{
    public class BundleState
    {
        public string bundleID = string.Empty;
        public int version = -1;
        public long size = -1;
        // 资源的信息
        public uint crc;
        public uint compressCrc;

        // dynamic
        public BundleLoadState loadState = BundleLoadState.UnloadOnUnloadAsset;
        public BundleStorePos storePos = BundleStorePos.Building;
    }
}
