/*
 * Caches Application.persistentDataPath in a static field, so later calls return the stored string
 * without reading the property again.
 */
namespace CommonComponent
{
    public class PathTool
    {
        private static string s_persistentDataPath = string.Empty;
        public static string GetPersistentDataPath()
        {
            // A null or empty cached value makes the call read the property again.
            if (string.IsNullOrEmpty(s_persistentDataPath))
            {
                s_persistentDataPath = UnityEngine.Application.persistentDataPath;
            }
            return s_persistentDataPath;
        }
    }
}
