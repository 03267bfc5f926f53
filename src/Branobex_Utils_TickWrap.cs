/*
 * Binds the Tick utility to Lua. A script creates one with the parameterless New and advances it
 * by calling Update with a number. The two boolean flags pass through paired getter and setter
 * callbacks that convert between Lua booleans and C# bool.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for Branobex.Utils.Tick. Script can both read and write isValid and isPause.
/// </summary>
public class Branobex_Utils_TickWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Branobex.Utils.Tick), typeof(System.Object), null);
		L.RegFunction("Update", new LuaCSFunction(Update));
		L.RegFunction("New", new LuaCSFunction(_CreateBranobex_Utils_Tick));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("isValid", new LuaCSFunction(get_isValid), new LuaCSFunction(set_isValid));
		L.RegVar("isPause", new LuaCSFunction(get_isPause), new LuaCSFunction(set_isPause));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBranobex_Utils_Tick(IntPtr L)
	{
		try
		{
			// Any argument, including nil, makes New fail with the ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Branobex.Utils.Tick obj = new Branobex.Utils.Tick();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Branobex.Utils.Tick.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			// Two slots hold the Tick and the number. The Lua number arrives as a double and is
			// narrowed to float, so digits beyond float precision are lost.
			ToLua.CheckArgsCount(L, 2);
			Branobex.Utils.Tick obj = (Branobex.Utils.Tick)ToLua.CheckObject<Branobex.Utils.Tick>(L, 1);
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Update(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isValid(IntPtr L)
	{
		// Getters read the receiver with ToObject rather than CheckObject. A nil receiver
		// therefore throws at the field access, and o, kept outside the try, reaches the catch
		// together with the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((Branobex.Utils.Tick)o).isValid;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isValid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isPause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((Branobex.Utils.Tick)o).isPause;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPause on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isValid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Branobex.Utils.Tick obj = (Branobex.Utils.Tick)o;
			// The receiver is cast before slot 2 is read, so a wrong receiver type fails before a
			// bad value does.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isValid = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isValid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isPause(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Branobex.Utils.Tick obj = (Branobex.Utils.Tick)o;
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isPause = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isPause on a nil value");
		}
	}
}
