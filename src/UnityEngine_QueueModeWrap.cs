/// <summary>
/// Exposes the QueueMode enum to Lua. Register opens an enum table, adds a getter for each of the
/// two values and an IntToEnum function, and closes the table. It then installs the type check and
/// push delegates that generic marshalling uses for QueueMode. Each callback pushes one value and
/// returns 1, the number of results left on the Lua stack.
/// </summary>
public class UnityEngine_QueueModeWrap {
    public static void Register(LuaInterface.LuaState L) {
    L.BeginEnum(typeof(UnityEngine.QueueMode));
		// The null argument means no setter is registered for this value.
		L.RegVar("CompleteOthers", new LuaInterface.LuaCSFunction(get_CompleteOthers), null);
		L.RegVar("PlayNow", new LuaInterface.LuaCSFunction(get_PlayNow), null);
		L.RegFunction("IntToEnum", new LuaInterface.LuaCSFunction(IntToEnum));
		L.EndEnum();
		LuaInterface.TypeTraits<UnityEngine.QueueMode>.Check = new System.Func<System.IntPtr, int, bool>(CheckType);
		LuaInterface.StackTraits<UnityEngine.QueueMode>.Push = new System.Action<System.IntPtr, UnityEngine.QueueMode>(Push);
	}
	static void Push(System.IntPtr L, UnityEngine.QueueMode arg) {
		LuaInterface.ToLua.Push(L, arg);
	}
	static bool CheckType(System.IntPtr L, int pos) { // for QueueMode
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.QueueMode), L, pos);
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CompleteOthers(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.QueueMode.CompleteOthers);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PlayNow(System.IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.QueueMode.PlayNow);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr L) {
		// lua_tonumber yields a double, and the cast truncates it toward zero, so 1.7 becomes the
		// value 1.
		UnityEngine.QueueMode arg0 = (UnityEngine.QueueMode)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		LuaInterface.ToLua.Push(L, arg0);
		return 1;
	}
}
