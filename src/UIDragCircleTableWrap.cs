/*
 * Exposes UIDragCircleTable to Lua through ToLua as a subclass of UISelfComponent, with an __eq, a
 * __tostring and one read-write property, circleTable. The getter and setter take the instance
 * from Lua stack index 1, and the setter takes the new value from index 2, which must pass
 * CheckObject as a UICircleTable. Exceptions become Lua errors through toluaL_exception.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UIDragCircleTableWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIDragCircleTable), typeof(UISelfComponent));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("circleTable", get_circleTable, set_circleTable);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == makes a destroyed object compare equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_circleTable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UICircleTable ret = ((UIDragCircleTable)o).circleTable;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index circleTable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_circleTable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIDragCircleTable obj = (UIDragCircleTable)o;
			UICircleTable arg0 = (UICircleTable)ToLua.CheckObject<UICircleTable>(L, 2);
			obj.circleTable = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index circleTable on a nil value");
		}
	}
}
