/// <summary>
/// Exposes the static members of Assets.Scripts.Basic.LuaCallCSharpUtil to Lua through the ToLua
/// bridge. Register builds one Lua class table whose entries each point at a static callback below.
/// Every callback reads its arguments from the Lua stack, checks their count and types, forwards
/// them to the matching LuaCallCSharpUtil member, and pushes any result back. A C# exception is
/// never let out across the native boundary; each callback catches it and turns it into a Lua error
/// instead. The two binding-flag fields are shared static state, which Lua can read and overwrite
/// through the accessor pairs at the end.
/// </summary>
public class Assets_Scripts_Basic_LuaCallCSharpUtilWrap
{
	/// <summary>
	/// Must run while the Lua state is being set up. Every RegFunction and RegVar between
	/// BeginClass and EndClass attaches to the table opened by BeginClass, so nothing may be
	/// registered after EndClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing typeof(object) as the base type gives the Lua class no C# parent type beyond
		// object.
		L.BeginClass(typeof(Assets.Scripts.Basic.LuaCallCSharpUtil), typeof(object));
		L.RegFunction("CallStatic", new LuaInterface.LuaCSFunction(CallStatic));
		L.RegFunction("CallMethodByInstance", new LuaInterface.LuaCSFunction(CallMethodByInstance));
		L.RegFunction("GetFieldValueByClassName", new LuaInterface.LuaCSFunction(GetFieldValueByClassName));
		L.RegFunction("GetFieldValueByInstance", new LuaInterface.LuaCSFunction(GetFieldValueByInstance));
		L.RegFunction("SetFieldValueByInstance", new LuaInterface.LuaCSFunction(SetFieldValueByInstance));
		L.RegFunction("SetFieldValueByClassName", new LuaInterface.LuaCSFunction(SetFieldValueByClassName));
		L.RegFunction("GetPropertyValueByClassName", new LuaInterface.LuaCSFunction(GetPropertyValueByClassName));
		L.RegFunction("GetPropertyValueByInstance", new LuaInterface.LuaCSFunction(GetPropertyValueByInstance));
		L.RegFunction("SetPropertyValueByInstance", new LuaInterface.LuaCSFunction(SetPropertyValueByInstance));
		L.RegFunction("SetPropertyValueByClassName", new LuaInterface.LuaCSFunction(SetPropertyValueByClassName));
		L.RegFunction("Invoke", new LuaInterface.LuaCSFunction(Invoke));
		L.RegFunction("CreateInstance", new LuaInterface.LuaCSFunction(CreateInstance));
		L.RegFunction("CreateInstance2", new LuaInterface.LuaCSFunction(CreateInstance2));
		L.RegFunction("CreateInstanceWithParameter", new LuaInterface.LuaCSFunction(CreateInstanceWithParameter));
		L.RegFunction("GetType", new LuaInterface.LuaCSFunction(GetType));
		L.RegFunction("GetObjectArray", new LuaInterface.LuaCSFunction(GetObjectArray));
		L.RegFunction("GetObjectValueByParameterType", new LuaInterface.LuaCSFunction(GetObjectValueByParameterType));
		// Lua code builds instances with New, and not with a function named after the class.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateAssets_Scripts_Basic_LuaCallCSharpUtil));
		// The __tostring metamethod lets Lua's tostring print an instance, using ToLua's shared
		// helper rather than a method of this wrapper.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so Lua reads and assigns these static fields as
		// if they were plain table fields.
		L.RegVar("common_BindFlags", new LuaInterface.LuaCSFunction(get_common_BindFlags), new LuaInterface.LuaCSFunction(set_common_BindFlags));
		L.RegVar("call_BindFlags", new LuaInterface.LuaCSFunction(get_call_BindFlags), new LuaInterface.LuaCSFunction(set_call_BindFlags));
		L.EndClass();
	}

	/// <summary>
	/// Native Lua calls these static methods through function pointers; ahead-of-time runtimes need
	/// this attribute to allow that reverse call into managed code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAssets_Scripts_Basic_LuaCallCSharpUtil(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns how many arguments Lua passed, because they are the only values
			// on the stack when the callback starts.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the parameterless constructor is exposed, so any argument at all is rejected.
			if (count == 0)
			{
				Assets.Scripts.Basic.LuaCallCSharpUtil obj = new Assets.Scripts.Basic.LuaCallCSharpUtil();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message; its return value is passed
				// on only so that every path of the method returns an int.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Basic.LuaCallCSharpUtil.New");
			}
		}
		catch (System.Exception e)
		{
			// Every callback ends this way: the exception becomes a Lua error, so Lua code sees a
			// normal error it can catch with pcall.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Lua passes exactly four values: two strings, then a string array and an object array, each
	/// of which is checked and converted before LuaCallCSharpUtil.CallStatic runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CallStatic(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount demands exactly four values; passing three or five raises a Lua error
			// before any conversion happens.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string[] arg2 = LuaInterface.ToLua.CheckStringArray(L, 3);
			object[] arg3 = LuaInterface.ToLua.CheckObjectArray(L, 4);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.CallStatic(arg0, arg1, arg2, arg3);
			// The result is pushed as a single Lua value, and returning 1 tells Lua that the call
			// produced one result.
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CallMethodByInstance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			// ToVarObject accepts any Lua value as the target, whereas the CheckString calls that
			// follow raise a Lua error if the value is not a string.
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string[] arg2 = LuaInterface.ToLua.CheckStringArray(L, 3);
			object[] arg3 = LuaInterface.ToLua.CheckObjectArray(L, 4);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.CallMethodByInstance(arg0, arg1, arg2, arg3);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two strings and returns one value; the instance variant below differs only in taking
	/// any Lua value as its first argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFieldValueByClassName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.GetFieldValueByClassName(arg0, arg1);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFieldValueByInstance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.GetFieldValueByInstance(arg0, arg1);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes four values: any Lua value, two strings, and any Lua value. It pushes nothing, so the
	/// Lua call returns no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetFieldValueByInstance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			object arg3 = LuaInterface.ToLua.ToVarObject(L, 4);
			Assets.Scripts.Basic.LuaCallCSharpUtil.SetFieldValueByInstance(arg0, arg1, arg2, arg3);
			// Returning 0 tells Lua that nothing was pushed.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetFieldValueByClassName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			object arg3 = LuaInterface.ToLua.ToVarObject(L, 4);
			Assets.Scripts.Basic.LuaCallCSharpUtil.SetFieldValueByClassName(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The property accessors follow the same argument layout as the field accessors above: two
	/// values for reads and four for writes.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPropertyValueByClassName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.GetPropertyValueByClassName(arg0, arg1);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPropertyValueByInstance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.GetPropertyValueByInstance(arg0, arg1);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetPropertyValueByInstance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			object arg3 = LuaInterface.ToLua.ToVarObject(L, 4);
			Assets.Scripts.Basic.LuaCallCSharpUtil.SetPropertyValueByInstance(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetPropertyValueByClassName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string arg2 = LuaInterface.ToLua.CheckString(L, 3);
			object arg3 = LuaInterface.ToLua.ToVarObject(L, 4);
			Assets.Scripts.Basic.LuaCallCSharpUtil.SetPropertyValueByClassName(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the same four arguments as CallMethodByInstance, but LuaCallCSharpUtil.Invoke returns
	/// nothing here, so the Lua call returns nothing.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Invoke(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
			string arg1 = LuaInterface.ToLua.CheckString(L, 2);
			string[] arg2 = LuaInterface.ToLua.CheckStringArray(L, 3);
			object[] arg3 = LuaInterface.ToLua.CheckObjectArray(L, 4);
			Assets.Scripts.Basic.LuaCallCSharpUtil.Invoke(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// CreateInstance and CreateInstance2 check the same single string argument and differ only in
	/// which LuaCallCSharpUtil method they call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateInstance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.CreateInstance(arg0);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateInstance2(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.CreateInstance2(arg0);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes a string, a string array and an object array, then pushes the object that
	/// LuaCallCSharpUtil.CreateInstanceWithParameter returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CreateInstanceWithParameter(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 2);
			object[] arg2 = LuaInterface.ToLua.CheckObjectArray(L, 3);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.CreateInstanceWithParameter(arg0, arg1, arg2);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// This Lua method name covers two overloads, so the argument count picks one: with a single
	/// value it calls object.GetType(), and with two values it calls the class's own
	/// GetType(string).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetType(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// The first stack slot must hold a LuaCallCSharpUtil instance, as happens when Lua
				// calls obj:GetType(); anything else raises a Lua error.
				Assets.Scripts.Basic.LuaCallCSharpUtil obj = (Assets.Scripts.Basic.LuaCallCSharpUtil)LuaInterface.ToLua.CheckObject<Assets.Scripts.Basic.LuaCallCSharpUtil>(L, 1);
				System.Type o = obj.GetType();
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				Assets.Scripts.Basic.LuaCallCSharpUtil obj = (Assets.Scripts.Basic.LuaCallCSharpUtil)LuaInterface.ToLua.CheckObject<Assets.Scripts.Basic.LuaCallCSharpUtil>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// Slot 2 holds the string, so a call of the form obj:GetType("X") reaches this
				// branch.
				System.Type o = obj.GetType(arg0);
				LuaInterface.ToLua.Push(L, o);
				return 1;
			}
			else
			{
				// Any other argument count, such as zero or three, is rejected here.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.Basic.LuaCallCSharpUtil.GetType");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Converts a Lua string array and a Lua object array, then pushes the object[] returned by
	/// LuaCallCSharpUtil.GetObjectArray as one Lua value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectArray(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string[] arg0 = LuaInterface.ToLua.CheckStringArray(L, 1);
			object[] arg1 = LuaInterface.ToLua.CheckObjectArray(L, 2);
			System.Object[] obj = Assets.Scripts.Basic.LuaCallCSharpUtil.GetObjectArray(arg0, arg1);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The second argument goes through ToVarObject, so any Lua value is accepted there, while the
	/// first must be a string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetObjectValueByParameterType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			object arg1 = LuaInterface.ToLua.ToVarObject(L, 2);
			System.Object obj = Assets.Scripts.Basic.LuaCallCSharpUtil.GetObjectValueByParameterType(arg0, arg1);
			LuaInterface.ToLua.Push(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_common_BindFlags(System.IntPtr L)
	{
		try
		{
			// Pushes the current static value, so Lua sees any change made by the setter below or
			// by C# code.
			LuaInterface.ToLua.Push(L, Assets.Scripts.Basic.LuaCallCSharpUtil.common_BindFlags);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_call_BindFlags(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, Assets.Scripts.Basic.LuaCallCSharpUtil.call_BindFlags);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// A value assigned from Lua overwrites the static field for all later calls, whether they come
	/// from Lua or from C#.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_common_BindFlags(System.IntPtr L)
	{
		try
		{
			// Lua numbers are doubles, so the value is cast to BindingFlags; for example 24
			// becomes Public | Static (16 + 8). A non-number value raises a Lua error, and any
			// fractional part is dropped by the cast.
			Assets.Scripts.Basic.LuaCallCSharpUtil.common_BindFlags = (System.Reflection.BindingFlags)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_call_BindFlags(System.IntPtr L)
	{
		try
		{
			// Reads the new value from stack slot 2, the same way as set_common_BindFlags, so the
			// same numeric flag combinations apply.
			Assets.Scripts.Basic.LuaCallCSharpUtil.call_BindFlags = (System.Reflection.BindingFlags)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
