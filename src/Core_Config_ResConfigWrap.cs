/*
 * Exposes Core.Config.ResConfig to Lua through tolua. Register builds one class table holding a
 * constructor, a __tostring metamethod and five read-only properties. Every callback takes the raw
 * Lua state, pushes its result onto the stack and returns how many values it left there. An
 * exception inside a callback becomes a Lua error through toluaL_exception instead of escaping
 * into native code.
 */
using System;
using LuaInterface;

public class Core_Config_ResConfigWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered below goes into the class opened here, so each RegFunction and
		// RegVar call must stay between BeginClass and EndClass.
		L.BeginClass(typeof(Core.Config.ResConfig), typeof(object), null);
		L.RegFunction("New", new LuaCSFunction(_CreateCore_Config_ResConfig));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Passing null as the setter leaves the property read-only from Lua.
		L.RegVar("DLL", new LuaCSFunction(get_DLL), null);
		L.RegVar("GUI", new LuaCSFunction(get_GUI), null);
		L.RegVar("CONFIG", new LuaCSFunction(get_CONFIG), null);
		L.RegVar("LUA", new LuaCSFunction(get_LUA), null);
		L.RegVar("HERO", new LuaCSFunction(get_HERO), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback target, so ahead-of-time compiled builds
	/// can call it from the Lua side.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCore_Config_ResConfig(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments constructs an object; New(x) raises an error instead
			// of ignoring x.
			if (count == 0)
			{
				Core.Config.ResConfig obj = new Core.Config.ResConfig();
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.Config.ResConfig.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_DLL(IntPtr L)
	{
		int result;
		try
		{
			// Each getter pushes a fixed string literal and reads nothing from an instance, so it
			// returns the same value on every access.
			LuaDLL.lua_pushstring(L, "DLL");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_GUI(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "GUI");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_CONFIG(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "CONFIG");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_LUA(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "Lua");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_HERO(IntPtr L)
	{
		int result;
		try
		{
			LuaDLL.lua_pushstring(L, "HERO");
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
