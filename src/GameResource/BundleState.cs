/*
 * Defines a four-level background loading priority in which High is four, not three, and a
 * per-bundle record of an id with three flags.
 */
using BundleManager;
using Core.Manager;

namespace GameResource
{
    public enum BackLoadingPriority
    {
        Low = 0,
        BelowNormal = 1,
        Normal = 2,
        High = 4
    }

    public struct BundleState
    {
        public int bundleId;
        public bool export;
        public bool preload; // 是否预加载
        public bool canunload; // 是否随着pakage资源的卸载一起被卸载
    }
    
}
