/*
 * Binds the UserConfig class to Lua so scripts can fetch the shared instance, read and write
 * string settings, save them and reach the configDic dictionary directly. Each callback checks its
 * stack arguments, calls the matching UserConfig member and pushes any result. Exceptions are
 * caught and passed to toluaL_exception, which reports them to Lua as errors.
 */
using System;

public class UserConfigWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(UserConfig), typeof(System.Object), null);
		L.RegFunction("GetInstance", GetInstance);
		L.RegFunction("Save", Save);
		L.RegFunction("GetValue", GetValue);
		L.RegFunction("SetConfig", SetConfig);
		// Lets Lua's tostring on a UserConfig use the shared ToLua.op_ToString helper.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("configDic", get_configDic, set_configDic);
		L.EndClass();
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetInstance(IntPtr L) {
		try {
			// GetInstance is static, so there is no self argument and exactly zero arguments are
			// accepted.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			UserConfig o = UserConfig.GetInstance();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Save(IntPtr L) {
		try {
			// Instance methods count self as argument 1, so obj:Save() from Lua supplies the one
			// expected argument.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UserConfig obj = (UserConfig)LuaInterface.ToLua.CheckObject<UserConfig>(L, 1);
			obj.Save();
			return 0;
		}
		catch(Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetValue(IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UserConfig obj = (UserConfig)LuaInterface.ToLua.CheckObject<UserConfig>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String o = obj.GetValue(arg0);
			// The returned string is pushed as a Lua string, and returning 1 tells Lua that one
			// result is on the stack.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetConfig(IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UserConfig obj = (UserConfig)LuaInterface.ToLua.CheckObject<UserConfig>(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
			System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.SetConfig(arg0, arg1);
			return 0;
		}
		catch(Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_configDic(IntPtr L) {
		object o = null;
		try {
			// ToObject is used rather than CheckObject: a nil self leaves o null, the property
			// access below throws, and the catch passes o with a nil-index message to build the
			// Lua error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			System.Collections.Generic.Dictionary<System.String, System.String> ret = ((UserConfig)o).configDic;
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index configDic on a nil value");
		}
	}
	
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_configDic(IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UserConfig obj = (UserConfig)o;
			// Argument 2 must be a Dictionary<string,string> object; otherwise CheckObject throws,
			// and the catch reports the error to Lua.
			System.Collections.Generic.Dictionary<System.String, System.String> arg0 = (System.Collections.Generic.Dictionary<System.String, System.String>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<System.String, System.String>));
			obj.configDic = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index configDic on a nil value");
		}
	}
}
