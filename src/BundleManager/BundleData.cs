/*
 * Describes a bundle by name, parent, size, type and load state. Its included entries and children
 * are kept as name strings in lists that start empty.
 */
using System.Collections.Generic;

namespace BundleManager
{
    public class BundleData
    {
        public string name = string.Empty;
        public string parent = string.Empty;
        public int size = 0;

        public BundleLoadState loadState = BundleLoadState.UnloadOnUnloadAsset;
        public BundleType type;
        public List<string> includs = new List<string>();
        public List<string> children = new List<string>();
    }
}
