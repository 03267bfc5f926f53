/*
 * Exposes the LogHelp component to Lua scripts through the ToLua binding library. Register
 * declares LogHelp as a Lua class with MonoBehaviour as its base, then binds a Lua name to each
 * static callback below: method wrappers, an equality and tostring hook, and getter/setter pairs
 * for fields. Each callback reads its arguments from the Lua stack by slot number, with the
 * LogHelp object in slot 1, forwards to the C# member, pushes any result, and returns how many
 * values it pushed. Exceptions are caught in every callback and handed to toluaL_exception, so a
 * C# failure surfaces as a Lua error instead of propagating out of the callback. Register must run
 * against a LuaState before Lua code can use any of these names.
 */
using System;
using LuaInterface;

public class LogHelpWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass so it is attached
	/// to the LogHelp class table rather than to some other class.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declaring MonoBehaviour as the base type places LogHelp under Unity's component class on
		// the Lua side instead of registering it as a standalone type.
		L.BeginClass(typeof(LogHelp), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetPlatformTag", SetPlatformTag);
		L.RegFunction("SetAppVer", SetAppVer);
		L.RegFunction("SetAppVersionTime", SetAppVersionTime);
		L.RegFunction("GetNetworkState", GetNetworkState);
		L.RegFunction("GetDeviceInfo", GetDeviceInfo);
		L.RegFunction("RestartApp", RestartApp);
		L.RegFunction("GetMacAddress", GetMacAddress);
		L.RegFunction("UpdateVersionHttpRequest", UpdateVersionHttpRequest);
		L.RegFunction("ActiveGameHttpRequest", ActiveGameHttpRequest);
		L.RegFunction("DecodeGameFinishHttpRequest", DecodeGameFinishHttpRequest);
		L.RegFunction("DecodeGameFinishHttp", DecodeGameFinishHttp);
		L.RegFunction("DecodeGameStartHttp", DecodeGameStartHttp);
		L.RegFunction("SendLogToServer", SendLogToServer);
		// Binding the __eq metamethod to op_Equality makes Lua's == compare two LogHelp values
		// with UnityEngine.Object equality instead of raw reference identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter. Reading obj.device_model
		// in Lua runs the getter, and assigning to it runs the setter.
		L.RegVar("device_model", get_device_model, set_device_model);
		L.RegVar("os_ver", get_os_ver, set_os_ver);
		L.RegVar("mac_addr", get_mac_addr, set_mac_addr);
		L.RegVar("udid", get_udid, set_udid);
		L.RegVar("sdk_udid", get_sdk_udid, set_sdk_udid);
		L.RegVar("app_ver", get_app_ver, set_app_ver);
		L.RegVar("network", get_network, set_network);
		L.RegVar("os_name", get_os_name, set_os_name);
		L.RegVar("group_id", get_group_id, set_group_id);
		L.RegVar("app_channel", get_app_channel, set_app_channel);
		L.RegVar("platform_tag", get_platform_tag, set_platform_tag);
		L.RegVar("content", get_content, set_content);
		L.RegVar("logSign", get_logSign, set_logSign);
		L.RegVar("app_ver_time", get_app_ver_time, set_app_ver_time);
		L.RegVar("channel_id", get_channel_id, set_channel_id);
		// instance is registered with a null setter, so Lua can read it but has no setter to
		// assign through.
		L.RegVar("instance", get_instance, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback of the LuaCSFunction delegate type, so
	/// the Lua runtime can call it directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlatformTag(IntPtr L)
	{
		try
		{
			// Two slots are expected: the LogHelp object itself, as passed by a colon call such as
			// helper:SetPlatformTag("x"), plus one string argument.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error naming the expected type if slot 1 does not hold a
			// LogHelp, so the method call below never runs on a wrong type.
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetPlatformTag(arg0);
			// Returning 0 tells Lua that the call produced no results.
			return 0;
		}
		catch (Exception e)
		{
			// The exception is converted into a Lua error. The returned int is only what the
			// callback signature requires.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAppVer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetAppVer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAppVersionTime(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetAppVersionTime(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNetworkState(IntPtr L)
	{
		try
		{
			// Only the object itself is expected. Passing any extra argument fails the count
			// check.
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			string o = obj.GetNetworkState();
			// The string result is pushed onto the Lua stack, and the callback returns 1 so Lua
			// receives exactly that one value.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceInfo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			string o = obj.GetDeviceInfo();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RestartApp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// luaL_checknumber yields a double, and the C# cast truncates it toward zero. For
			// example, 2.9 passed from Lua arrives as 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.RestartApp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMacAddress(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			string o = obj.GetMacAddress();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateVersionHttpRequest(IntPtr L)
	{
		try
		{
			// Four slots: the object, a 64-bit value, and two ints, in that order.
			ToLua.CheckArgsCount(L, 4);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// tolua_checkint64 reads slot 2 as a 64-bit integer instead of going through a double.
			// A double holds integers exactly only up to 2^53, so larger values would lose digits
			// on the numeric path.
			long arg0 = LuaDLL.tolua_checkint64(L, 2);
			// Both int arguments go through luaL_checknumber and are truncated the same way: 7.5
			// becomes 7.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.UpdateVersionHttpRequest(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActiveGameHttpRequest(IntPtr L)
	{
		try
		{
			// Takes no arguments beyond the object, so a dot call without self fails this count
			// check.
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			obj.ActiveGameHttpRequest();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DecodeGameFinishHttpRequest(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// Like ActiveGameHttpRequest, this wrapper only forwards the call and pushes nothing
			// back to Lua.
			obj.DecodeGameFinishHttpRequest();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DecodeGameFinishHttp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// The single numeric argument is truncated to int before the call, so -1.5 arrives as
			// -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.DecodeGameFinishHttp(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DecodeGameStartHttp(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			// Forwards with no arguments and returns no values to Lua.
			obj.DecodeGameStartHttp();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendLogToServer(IntPtr L)
	{
		try
		{
			// Three slots: the object, a string, and a dictionary.
			ToLua.CheckArgsCount(L, 3);
			LogHelp obj = (LogHelp)ToLua.CheckObject<LogHelp>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			// CheckObject is given the Dictionary<string,string> type and checks slot 3 against
			// it, raising a Lua error if it holds something else. The cast after it only narrows
			// the returned object to the verified type.
			System.Collections.Generic.Dictionary<string,string> arg1 = (System.Collections.Generic.Dictionary<string,string>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.Dictionary<string,string>));
			obj.SendLogToServer(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check here. If either slot holds a value that is not a
			// UnityEngine.Object, the cast throws, and the catch block turns that into a Lua
			// error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This is UnityEngine.Object's overloaded ==, so a destroyed component compares equal
			// to null, unlike a plain reference comparison.
			bool o = arg0 == arg1;
			// The comparison result goes back to Lua as a boolean, and the callback returns 1 for
			// that single value.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_device_model(IntPtr L)
	{
		// o is declared before the try block so the catch block can pass whatever was read from
		// slot 1 to toluaL_exception, along with the nil-index message.
		object o = null;

		try
		{
			// Slot 1 is read without a type check. If it is nil, reading the field below throws a
			// NullReferenceException, which the catch block reports.
			o = ToLua.ToObject(L, 1);
			// The cast throws if slot 1 holds an object of another type. That failure is also
			// routed through the catch block.
			LogHelp obj = (LogHelp)o;
			string ret = obj.device_model;
			// lua_pushstring pushes the field's current string, and the callback returns 1 for
			// that one value.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index device_model on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_os_ver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.os_ver;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index os_ver on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mac_addr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.mac_addr;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mac_addr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_udid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.udid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index udid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sdk_udid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.sdk_udid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sdk_udid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_app_ver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.app_ver;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_ver on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_network(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.network;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index network on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_os_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.os_name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index os_name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_group_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// group_id is an int, so it is pushed with lua_pushinteger rather than as a string.
			int ret = obj.group_id;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index group_id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_app_channel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.app_channel;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_channel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_platform_tag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.platform_tag;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platform_tag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_content(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.content;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index content on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_logSign(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.logSign;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index logSign on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_app_ver_time(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string ret = obj.app_ver_time;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_ver_time on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_channel_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// channel_id is an int and is pushed as a Lua integer, the same way as group_id.
			int ret = obj.channel_id;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index channel_id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			// instance is static, so no object is read from the stack and no argument count is
			// checked. The static value is pushed as the single result.
			ToLua.Push(L, LogHelp.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_device_model(IntPtr L)
	{
		object o = null;

		try
		{
			// Setters take the object from slot 1 and the new value from slot 2, the order in
			// which Lua supplies them for obj.field = value.
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// CheckString raises a Lua error if slot 2 is not a string, and the field is left
			// unchanged because the assignment never runs.
			string arg0 = ToLua.CheckString(L, 2);
			// The value is written straight onto the component, so the getter will return it on
			// the next read.
			obj.device_model = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index device_model on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_os_ver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.os_ver = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index os_ver on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mac_addr(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.mac_addr = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index mac_addr on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_udid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.udid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index udid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sdk_udid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.sdk_udid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index sdk_udid on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_app_ver(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.app_ver = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_ver on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_network(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.network = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index network on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_os_name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.os_name = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index os_name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_group_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// Numeric setters truncate like the method wrappers: assigning 3.7 from Lua stores 3
			// in group_id.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.group_id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index group_id on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_app_channel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.app_channel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_channel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_platform_tag(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			// The field is assigned directly here, while the SetPlatformTag wrapper calls the C#
			// method instead, so any extra work that method does is skipped on this path.
			obj.platform_tag = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platform_tag on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_content(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.content = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index content on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_logSign(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			// The string is stored as-is, with no validation beyond CheckString's type check.
			obj.logSign = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index logSign on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_app_ver_time(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			string arg0 = ToLua.CheckString(L, 2);
			// Like the field setters above, this writes app_ver_time directly, whereas
			// SetAppVersionTime goes through the C# method.
			obj.app_ver_time = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index app_ver_time on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_channel_id(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LogHelp obj = (LogHelp)o;
			// Truncated like group_id: assigning 12.9 stores 12 in channel_id.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.channel_id = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// The error message names channel_id so a failed assignment from Lua can be traced to
			// this field.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index channel_id on a nil value");
		}
	}
}
