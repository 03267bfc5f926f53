/*
 * Names three bundle storage locations, numbered zero to two in declared order.
 */
namespace BundleManager
{
    public enum BundleStorePos
    {
        StreamingAssets,
        PersistentDataPath,
        Building,
    }
}
