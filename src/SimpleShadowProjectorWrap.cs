/*
 * Binds the shadow projector component to Lua through three methods, an __eq operator and five
 * fields, each field with its own getter and setter callback. BeginClass registers it with
 * MonoBehaviour as the base type. Integer fields convert through Lua numbers. The Transform field
 * requires a real Transform, and the Vector3 fields are copied in both directions, so a script
 * must assign a changed vector back for it to take effect.
 */
using System;
using LuaInterface;

/// <summary>
/// No New is registered, so Lua cannot construct a projector through this binding and only works on
/// instances it already holds.
/// </summary>
public class SimpleShadowProjectorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(SimpleShadowProjector), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetCullingMask", new LuaCSFunction(SetCullingMask));
		L.RegFunction("UpdatePos", new LuaCSFunction(UpdatePos));
		L.RegFunction("UpdateAngle", new LuaCSFunction(UpdateAngle));
		// Registering __eq makes Lua's == on two projector userdata run Unity's Object equality
		// instead of plain identity.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("projectorWidth", new LuaCSFunction(get_projectorWidth), new LuaCSFunction(set_projectorWidth));
		L.RegVar("projectorHeight", new LuaCSFunction(get_projectorHeight), new LuaCSFunction(set_projectorHeight));
		L.RegVar("trfTarget", new LuaCSFunction(get_trfTarget), new LuaCSFunction(set_trfTarget));
		L.RegVar("projectorAngle", new LuaCSFunction(get_projectorAngle), new LuaCSFunction(set_projectorAngle));
		L.RegVar("offsetPos", new LuaCSFunction(get_offsetPos), new LuaCSFunction(set_offsetPos));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCullingMask(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			SimpleShadowProjector obj = (SimpleShadowProjector)ToLua.CheckObject<SimpleShadowProjector>(L, 1);
			// The mask arrives as a Lua number and is truncated to int, so any fractional part is
			// dropped.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetCullingMask(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdatePos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SimpleShadowProjector obj = (SimpleShadowProjector)ToLua.CheckObject<SimpleShadowProjector>(L, 1);
			obj.UpdatePos();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateAngle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			SimpleShadowProjector obj = (SimpleShadowProjector)ToLua.CheckObject<SimpleShadowProjector>(L, 1);
			obj.UpdateAngle();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Both sides are read with ToObject and cast without a type check, so either may be
			// nil. Unity's == on UnityEngine.Object also counts a destroyed object as equal to
			// null. A value that is not a UnityEngine.Object raises InvalidCastException, which
			// returns to Lua as an error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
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
	static int get_projectorWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((SimpleShadowProjector)o).projectorWidth;
			// Width and height are pushed as Lua integers, matching the int fields.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index projectorWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_projectorHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((SimpleShadowProjector)o).projectorHeight;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index projectorHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_trfTarget(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((SimpleShadowProjector)o).trfTarget;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index trfTarget on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_projectorAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 ret = ((SimpleShadowProjector)o).projectorAngle;
			// Vector3 is a struct, so Lua receives a copy. Editing that vector in Lua changes
			// nothing on the projector until it is assigned back through the setter.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index projectorAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_offsetPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 ret = ((SimpleShadowProjector)o).offsetPos;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_projectorWidth(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleShadowProjector obj = (SimpleShadowProjector)o;
			// The value is read with luaL_checknumber, so a non-number is rejected. A value such
			// as 128.6 is stored as 128.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.projectorWidth = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index projectorWidth on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_projectorHeight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleShadowProjector obj = (SimpleShadowProjector)o;
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.projectorHeight = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index projectorHeight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_trfTarget(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleShadowProjector obj = (SimpleShadowProjector)o;
			// CheckObject requires a Transform at slot 2, so another kind of object is rejected
			// rather than converted.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.trfTarget = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index trfTarget on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_projectorAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleShadowProjector obj = (SimpleShadowProjector)o;
			// ToVector3 reads slot 2, and the struct is copied into the field, so later edits to
			// the Lua vector do not reach the projector.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.projectorAngle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index projectorAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_offsetPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			SimpleShadowProjector obj = (SimpleShadowProjector)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.offsetPos = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index offsetPos on a nil value");
		}
	}
}
