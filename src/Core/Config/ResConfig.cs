namespace Core.Config
{
    /// <summary>
    /// Names of the resource categories.
    /// </summary>
    public class ResConfig
    {
        public const string DLL = "DLL";
        public const string GUI = "GUI";
        public const string CONFIG = "CONFIG";
        public const string LUA = "Lua";
        public const string HERO = "HERO";
    }
}
