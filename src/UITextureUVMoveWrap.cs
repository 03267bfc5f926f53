/*
 * Exposes UITextureUVMove to Lua through the ToLua binding. Register declares the class with
 * UISelfComponent as its base and binds an equality operator, string conversion and three
 * read/write properties. Each accessor is a native callback that takes the instance from stack
 * slot 1, and each setter also reads the new value from slot 2. Getters push one value and return
 * 1, while setters return 0. Exceptions become Lua errors through toluaL_exception, which receives
 * the instance and an "attempt to index ... on a nil value" message.
 */
using System;
using LuaInterface;

public class UITextureUVMoveWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass bracket every registration in between, so new members must be
		// added before EndClass.
		L.BeginClass(typeof(UITextureUVMove), typeof(UISelfComponent));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("uiTexture", get_uiTexture, set_uiTexture);
		L.RegVar("speedX", get_speedX, set_speedX);
		L.RegVar("speedY", get_speedY, set_speedY);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The cast makes == resolve to UnityEngine.Object's overloaded operator, so a
			// destroyed object compares equal to null rather than only by reference.
			bool o = obj == obj2;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiTexture(IntPtr L)
	{
		// Declared outside the try so the catch can still pass the receiver, possibly null, to the
		// exception helper.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITexture ret = ((UITextureUVMove)o).uiTexture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speedX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((UITextureUVMove)o).speedX;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speedX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speedY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			float ret = ((UITextureUVMove)o).speedY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speedY on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiTexture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextureUVMove obj = (UITextureUVMove)o;
			// CheckObject checks that slot 2 holds a UITexture before the assignment.
			UITexture arg1 = (UITexture)ToLua.CheckObject(L, 2, typeof(UITexture));
			obj.uiTexture = arg1;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiTexture on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speedX(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextureUVMove obj = (UITextureUVMove)o;
			// luaL_checknumber raises a Lua error when slot 2 is not a number, and the result is
			// narrowed from double to float.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.speedX = arg1;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speedX on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speedY(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UITextureUVMove obj = (UITextureUVMove)o;
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.speedY = arg1;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index speedY on a nil value");
		}
	}
}
