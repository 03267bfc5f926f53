/*
 * Exposes a LuaAsynPhalanx component to Lua scripts through ToLua. Register declares the class
 * with MonoBehaviour as its base and binds each Lua field name to a static getter and, where one
 * exists, a setter. Each callback takes the target object from Lua stack slot 1, reads or writes
 * one member, and returns how many values it pushed: 1 for getters and 0 for setters. Any
 * exception is turned into a Lua error by toluaL_exception, which receives the object and a
 * message naming the field. This includes a failed cast when slot 1 is not a LuaAsynPhalanx.
 * Register must run on the LuaState before scripts use these fields.
 */
using System;
using LuaInterface;

public class LuaAsynPhalanxWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Every RegFunction and RegVar call between BeginClass and EndClass attaches to this
		// class, so they must stay inside that pair.
		L.BeginClass(typeof(LuaAsynPhalanx), typeof(UnityEngine.MonoBehaviour));
		// Lua's == on two userdata of this class routes here, so equality follows this method and
		// not Lua's default userdata comparison.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("maxRows", get_maxRows, set_maxRows);
		L.RegVar("maxColumns", get_maxColumns, set_maxColumns);
		L.RegVar("isRowFirst", get_isRowFirst, set_isRowFirst);
		L.RegVar("template", get_template, set_template);
		L.RegVar("spacing", get_spacing, set_spacing);
		L.RegVar("firstCount", get_firstCount, set_firstCount);
		L.RegVar("asynCount", get_asynCount, set_asynCount);
		L.RegVar("asynTime", get_asynTime, set_asynTime);
		// No setter is registered, so items can only be read from Lua.
		L.RegVar("items", get_items, null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			// Lua passes both operands of ==, and CheckArgsCount rejects any other count.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both sides are compared through UnityEngine.Object's overloaded ==, under which a
			// destroyed object compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxRows(System.IntPtr L)
	{
		// o is declared outside the try so that the catch can hand it to toluaL_exception even
		// when the cast on the next line throws.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			System.Int32 o0 = obj.maxRows;
			// The Int32 is pushed as a Lua integer. Returning 1 tells Lua that one result is on
			// the stack.
			LuaDLL.lua_pushinteger(L, o0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxRows on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxColumns(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			System.Int32 o0 = obj.maxColumns;
			LuaDLL.lua_pushinteger(L, o0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxColumns on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isRowFirst(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			System.Boolean o0 = obj.isRowFirst;
			LuaDLL.lua_pushboolean(L, o0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isRowFirst on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_template(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			UnityEngine.GameObject o0 = obj.template;
			// GameObject is a sealed type, so the pushed value can take the metatable of the
			// declared type without checking for a subtype.
			ToLua.PushSealed(L, o0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index template on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_spacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			UnityEngine.Vector2 o0 = obj.spacing;
			// Vector2 is a struct, so Lua receives a copy. Changing it in Lua leaves spacing
			// unchanged until the value is assigned back through set_spacing.
			ToLua.Push(L, o0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_firstCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			System.Int32 o0 = obj.firstCount;
			LuaDLL.lua_pushinteger(L, o0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index firstCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_asynCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			System.Int32 o0 = obj.asynCount;
			LuaDLL.lua_pushinteger(L, o0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index asynCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_asynTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			System.Single o0 = obj.asynTime;
			// The Single is widened to a double for lua_pushnumber. For example, asynTime 0.1f
			// arrives in Lua as 0.100000001490116.
			LuaDLL.lua_pushnumber(L, o0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index asynTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_items(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			UnityEngine.GameObject[] o0 = obj.items;
			// The GameObject array is handed to ToLua.Push as a single value, and the method
			// returns 1 for that one result.
			ToLua.Push(L, o0);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index items on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxRows(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			// luaL_checknumber raises a Lua error when slot 2 is not a number. The cast to int
			// truncates toward zero, so 3.9 becomes 3 and -2.5 becomes -2.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxRows = arg0;
			// Setters push nothing, so they return 0 results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxRows on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxColumns(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			// maxColumns follows the same check and truncation as maxRows, so 4.7 is stored as 4.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxColumns = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxColumns on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isRowFirst(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			// luaL_checkboolean reads slot 2 as the boolean to store in isRowFirst.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isRowFirst = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isRowFirst on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_template(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			// CheckObject validates slot 2 against GameObject before the cast, so a value of
			// another type surfaces as a Lua error.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.template = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index template on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_spacing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			// ToVector2 converts the Lua value in slot 2 into a UnityEngine.Vector2, which then
			// replaces spacing as a whole.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.spacing = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index spacing on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_firstCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			// The number is truncated toward zero as in set_maxRows, so 10.9 stores 10 in
			// firstCount.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.firstCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index firstCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_asynCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			// asynCount uses the same number check and truncation to int, so 2.99 becomes 2.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.asynCount = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index asynCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_asynTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			LuaAsynPhalanx obj = (LuaAsynPhalanx)o;
			// The Lua double is narrowed to float, so it is rounded to the nearest float value.
			// For example, 0.1 is stored as 0.1f.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.asynTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index asynTime on a nil value");
		}
	}
}
