/*
 * Exposes the UnityEngine.WrapMode enum to Lua. Register opens an enum table, adds one read-only
 * field per member and an IntToEnum converter, then closes the table. It then installs this type's
 * check and push handlers in the generic trait slots, so other bindings can move WrapMode values
 * across the Lua stack.
 */
using System;

public class UnityEngine_WrapModeWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginEnum(typeof(UnityEngine.WrapMode));
		// Passing null as the setter makes each member read-only from Lua; each getter pushes its
		// fixed value and returns 1, the number of results left on the stack.
		L.RegVar("Once", get_Once, null);
		L.RegVar("Loop", get_Loop, null);
		L.RegVar("PingPong", get_PingPong, null);
		L.RegVar("Default", get_Default, null);
		L.RegVar("ClampForever", get_ClampForever, null);
		L.RegVar("Clamp", get_Clamp, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
		// Generic code that checks or pushes a WrapMode goes through these delegates once Register
		// has run.
		LuaInterface.TypeTraits<UnityEngine.WrapMode>.Check = CheckType;
		LuaInterface.StackTraits<UnityEngine.WrapMode>.Push = Push;
	}
	
	static void Push(IntPtr L, UnityEngine.WrapMode arg) {
		LuaInterface.ToLua.Push(L, arg);
	}
	
	static bool CheckType(IntPtr L, int pos) {
		return LuaInterface.TypeChecker.CheckEnumType(typeof(UnityEngine.WrapMode), L, pos);
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Once(IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.Once);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Loop(IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.Loop);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_PingPong(IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.PingPong);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Default(IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.Default);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ClampForever(IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.ClampForever);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Clamp(IntPtr L) {
		LuaInterface.ToLua.Push(L, UnityEngine.WrapMode.Clamp);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(IntPtr L) {
		// Argument 1 is read as a double and truncated to int before the cast, so 2.7 becomes 2; a
		// number that matches no member still casts to a WrapMode.
		UnityEngine.WrapMode arg0 = (UnityEngine.WrapMode)(int)LuaInterface.LuaDLL.lua_tonumber(L, 1);
		LuaInterface.ToLua.Push(L, arg0);
		return 1;
	}
	
}
