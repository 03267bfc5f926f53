/// <summary>
/// Exposes MyUICenterOnChild to a ToLua Lua state as a class whose base is UICenterOnChild.
/// Register declares equality, string conversion, the two handler properties and a delegate
/// constructor. Each static callback reads its arguments from the Lua stack at L, acts on the C#
/// object, pushes any result and returns how many values it pushed. Exceptions become Lua errors
/// through toluaL_exception instead of leaving the callback.
/// </summary>
public class MyUICenterOnChildWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass has to come before the registrations, and EndClass closes them.
		L.BeginClass(typeof(MyUICenterOnChild), typeof(UICenterOnChild));
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("onFinishedHandler", get_onFinishedHandler, set_onFinishedHandler);
		L.RegVar("onPressedHandler", get_onPressedHandler, set_onPressedHandler);
		L.RegFunction("OnFinishedCallback", MyUICenterOnChild_OnFinishedCallback);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object equality, so a destroyed object compares equal to null, not
			// only by reference.
			bool o = obj == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onFinishedHandler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MyUICenterOnChild obj = (MyUICenterOnChild)o;
			MyUICenterOnChild.OnFinishedCallback ret = obj.onFinishedHandler;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// Passing o lets the error take the receiver into account; the message covers a nil
			// value at index 1.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinishedHandler on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onPressedHandler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MyUICenterOnChild obj = (MyUICenterOnChild)o;
			// onPressedHandler is also typed OnFinishedCallback, so both properties share one
			// delegate type.
			MyUICenterOnChild.OnFinishedCallback ret = obj.onPressedHandler;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPressedHandler on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onFinishedHandler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MyUICenterOnChild obj = (MyUICenterOnChild)o;
			// CheckDelegate converts the Lua value at index 2 to an OnFinishedCallback; a value
			// that cannot be converted throws and reaches the catch.
			MyUICenterOnChild.OnFinishedCallback arg0 = (MyUICenterOnChild.OnFinishedCallback)LuaInterface.ToLua.CheckDelegate<MyUICenterOnChild.OnFinishedCallback>(L, 2);
			obj.onFinishedHandler = arg0;
			// Setters push nothing, so they return 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onFinishedHandler on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onPressedHandler(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			MyUICenterOnChild obj = (MyUICenterOnChild)o;
			MyUICenterOnChild.OnFinishedCallback arg0 = (MyUICenterOnChild.OnFinishedCallback)LuaInterface.ToLua.CheckDelegate<MyUICenterOnChild.OnFinishedCallback>(L, 2);
			obj.onPressedHandler = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onPressedHandler on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int MyUICenterOnChild_OnFinishedCallback(System.IntPtr L)
	{
		try
		{
			// count selects the form: a lone function at index 1, or a function plus a table at
			// index 2.
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// For example, OnFinishedCallback(f) gives count 1 and wraps f alone, while
				// OnFinishedCallback(f, t) gives count 2 and passes t to Create with f.
				System.Delegate arg1 = LuaInterface.DelegateTraits<MyUICenterOnChild.OnFinishedCallback>.Create(arg0);
				LuaInterface.ToLua.Push(L, arg1);
			}
			else
			{
				LuaInterface.LuaTable arg1 = LuaInterface.ToLua.CheckLuaTable(L, 2);
				System.Delegate o = LuaInterface.DelegateTraits<MyUICenterOnChild.OnFinishedCallback>.Create(arg0, arg1);
				LuaInterface.ToLua.Push(L, o);
			}

			// Both branches push exactly one delegate.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
