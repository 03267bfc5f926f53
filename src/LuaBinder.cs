using LuaInterface;

public static class LuaBinder
{
    public static void Bind(LuaState L)
    {
        L.BeginModule(null);
        LoggerWrap.Register(L);
        LuaAsynPhalanxWrap.Register(L);
        L.BeginModule("Assets");
        L.BeginModule("Scripts");
        L.BeginModule("Basic");
        Assets_Scripts_Basic_LuaCallCSharpUtilWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
        L.BeginModule("Branobex");
        L.BeginModule("Utils");
        Branobex_Utils_TickWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.BeginModule("Core");
        L.BeginModule("Config");
        Core_Config_ResConfigWrap.Register(L);
        L.EndModule();
        L.EndModule();
        L.EndModule();
    }
}
