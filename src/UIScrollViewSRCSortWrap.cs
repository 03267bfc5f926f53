/*
 * Exposes the UIScrollViewSRCSort component to Lua through ToLua bindings. Register declares the
 * class with MonoBehaviour as its base, then attaches three methods, an equality operator, string
 * conversion and a positionCurve property, all between BeginClass and EndClass. Each callback
 * reads its arguments from the Lua stack, calls the matching member and returns how many values it
 * pushed. Any exception is caught and turned into a Lua error by toluaL_exception rather than
 * escaping into native code.
 */
using System;
using LuaInterface;

public class UIScrollViewSRCSortWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UIScrollViewSRCSort), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetMidGameObject", new LuaCSFunction(UIScrollViewSRCSortWrap.SetMidGameObject));
		L.RegFunction("SetAnimationCurveData", new LuaCSFunction(UIScrollViewSRCSortWrap.SetAnimationCurveData));
		L.RegFunction("OpendebugMode", new LuaCSFunction(UIScrollViewSRCSortWrap.OpendebugMode));
		L.RegFunction("__eq", new LuaCSFunction(UIScrollViewSRCSortWrap.op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("positionCurve", new LuaCSFunction(UIScrollViewSRCSortWrap.get_positionCurve), new LuaCSFunction(UIScrollViewSRCSortWrap.set_positionCurve));
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a callback invoked from native Lua code, which ahead-of-time
	/// compiled platforms need.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMidGameObject(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two stack slots are expected: the component at index 1 (the self of a colon
			// call) and the GameObject at index 2; any other count raises an error.
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewSRCSort uiscrollViewSRCSort = (UIScrollViewSRCSort)ToLua.CheckObject<UIScrollViewSRCSort>(L, 1);
			UnityEngine.GameObject gameObject = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uiscrollViewSRCSort.SetMidGameObject(gameObject);
			// Zero means nothing was pushed, so Lua sees no return value.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetAnimationCurveData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewSRCSort uiscrollViewSRCSort = (UIScrollViewSRCSort)ToLua.CheckObject<UIScrollViewSRCSort>(L, 1);
			UnityEngine.GameObject go = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			uiscrollViewSRCSort.SetAnimationCurveData(go);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OpendebugMode(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UIScrollViewSRCSort uiscrollViewSRCSort = (UIScrollViewSRCSort)ToLua.CheckObject<UIScrollViewSRCSort>(L, 1);
			// luaL_checkboolean raises an error when slot 2 is not a boolean.
			bool isOpen = LuaDLL.luaL_checkboolean(L, 2);
			uiscrollViewSRCSort.OpendebugMode(isOpen);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so the casts throw when a slot holds something other
			// than a UnityEngine.Object, and the catch reports it to Lua.
			UnityEngine.Object @object = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object object2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's overloaded ==, so the result follows Unity's
			// comparison rather than plain reference identity.
			bool b = @object == object2;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_positionCurve(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read to
		// toluaL_exception together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// A nil or wrongly typed self makes this cast or member access throw, which lands in
			// the catch below.
			UnityEngine.AnimationCurve positionCurve = ((UIScrollViewSRCSort)obj).positionCurve;
			ToLua.PushObject(L, positionCurve);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index positionCurve on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_positionCurve(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UIScrollViewSRCSort uiscrollViewSRCSort = (UIScrollViewSRCSort)obj;
			// The new value is type-checked, while the target at slot 1 is only cast.
			UnityEngine.AnimationCurve positionCurve = (UnityEngine.AnimationCurve)ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 2);
			uiscrollViewSRCSort.positionCurve = positionCurve;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index positionCurve on a nil value");
		}
		return result;
	}
}
