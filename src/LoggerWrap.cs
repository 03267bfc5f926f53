/// <summary>
/// Exposes the static members of Logger to Lua through the LuaState binding API, with Logger
/// declared to Lua as a class based on MonoBehaviour. Register declares that class and binds each
/// Lua name to one of the static callbacks below. Each callback reads its arguments from the Lua
/// stack at L and calls the matching Logger member. It then pushes any result and returns how many
/// values it pushed. Every callback wraps its body in try/catch and returns whatever
/// toluaL_exception returns for a caught exception.
/// </summary>
public class LoggerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass must come before the RegFunction and RegVar calls and EndClass after them,
		// since the registrations between them attach to the Logger class being declared.
		L.BeginClass(typeof(Logger), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("getTimestamp", new LuaInterface.LuaCSFunction(getTimestamp));
		L.RegFunction("LogFatal", new LuaInterface.LuaCSFunction(LogFatal));
		L.RegFunction("LogError", new LuaInterface.LuaCSFunction(LogError));
		L.RegFunction("LogWarning", new LuaInterface.LuaCSFunction(LogWarning));
		L.RegFunction("Log", new LuaInterface.LuaCSFunction(Log));
		L.RegFunction("InitLog", new LuaInterface.LuaCSFunction(InitLog));
		L.RegFunction("SetTimeGap", new LuaInterface.LuaCSFunction(SetTimeGap));
		L.RegFunction("GetTimes", new LuaInterface.LuaCSFunction(GetTimes));
		L.RegFunction("TimesShow", new LuaInterface.LuaCSFunction(TimesShow));
		L.RegFunction("Watch", new LuaInterface.LuaCSFunction(Watch));
		// Binding __eq makes Lua's == on two Logger values run op_Equality instead of the default
		// userdata comparison.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Only level gets a setter; the other four RegVar calls pass null, so Lua can read them
		// but not assign them.
		L.RegVar("level", new LuaInterface.LuaCSFunction(get_level), new LuaInterface.LuaCSFunction(set_level));
		L.RegVar("log_prefix", new LuaInterface.LuaCSFunction(get_log_prefix), null);
		L.RegVar("log_dateStr", new LuaInterface.LuaCSFunction(get_log_dateStr), null);
		L.RegVar("isDebugBuild", new LuaInterface.LuaCSFunction(get_isDebugBuild), null);
		L.RegVar("useTime", new LuaInterface.LuaCSFunction(get_useTime), null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native callback of delegate type LuaCSFunction, which
	/// ahead-of-time compiled runtimes need in order to call a static method from native code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int getTimestamp(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises an error if Lua passes any argument. The return value of 1
			// tells Lua that one value, the pushed timestamp string, is the result.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = Logger.getTimestamp();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LogFatal(System.IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments the Lua call passed.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A lone argument of any type goes to the object overload, even a string, so a single
			// string is never treated as a format with empty params. For LogFatal("x {0}", 5),
			// count is 2 and the second branch runs.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<object>(L, 1))
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				Logger.LogFatal(arg0);
				return 0;
			}
			else if (LuaInterface.TypeChecker.CheckTypes<string>(L, 1) && LuaInterface.TypeChecker.CheckParamsType<object>(L, 2, count - 1))
			{
				string arg0 = LuaInterface.ToLua.ToString(L, 1);
				// ToParamsObject gathers count - 1 values starting at stack index 2. For a call
				// with three arguments, that is indices 2 and 3 as a two-element array.
				object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
				Logger.LogFatal(arg0, arg1);
				return 0;
			}

			// Reached only when no branch matched, for example when a table is followed by more
			// arguments.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Logger.LogFatal");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LogError(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same dispatch as LogFatal: a single argument goes to the object overload, otherwise
			// a string followed by params.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<object>(L, 1))
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				Logger.LogError(arg0);
				return 0;
			}
			else if (LuaInterface.TypeChecker.CheckTypes<string>(L, 1) && LuaInterface.TypeChecker.CheckParamsType<object>(L, 2, count - 1))
			{
				string arg0 = LuaInterface.ToLua.ToString(L, 1);
				object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
				Logger.LogError(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Logger.LogError");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int LogWarning(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Same dispatch as LogFatal and LogError, routed to Logger.LogWarning.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<object>(L, 1))
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				Logger.LogWarning(arg0);
				return 0;
			}
			else if (LuaInterface.TypeChecker.CheckTypes<string>(L, 1) && LuaInterface.TypeChecker.CheckParamsType<object>(L, 2, count - 1))
			{
				string arg0 = LuaInterface.ToLua.ToString(L, 1);
				object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
				Logger.LogWarning(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Logger.LogWarning");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Log(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The string test must come before the object test. CheckTypes<object> accepts
			// anything, so swapping the two branches would send every lone string to Log(object).
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				string arg0 = LuaInterface.ToLua.ToString(L, 1);
				Logger.Log(arg0);
				return 0;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<object>(L, 1))
			{
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 1);
				Logger.Log(arg0);
				return 0;
			}
			else if (LuaInterface.TypeChecker.CheckTypes<string>(L, 1) && LuaInterface.TypeChecker.CheckParamsType<object>(L, 2, count - 1))
			{
				string arg0 = LuaInterface.ToLua.ToString(L, 1);
				object[] arg1 = LuaInterface.ToLua.ToParamsObject(L, 2, count - 1);
				Logger.Log(arg0, arg1);
				return 0;
			}

			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Logger.Log");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InitLog(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Logger.InitLog();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetTimeGap(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The overload is picked by argument count alone. With no argument the parameterless
			// SetTimeGap runs.
			if (count == 0)
			{
				long o = Logger.SetTimeGap();
				LuaInterface.LuaDLL.tolua_pushint64(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// CheckString raises an error if the single argument is not a string.
				string arg0 = LuaInterface.ToLua.CheckString(L, 1);
				long o = Logger.SetTimeGap(arg0);
				// The long result is pushed with tolua_pushint64, matching its 64-bit type.
				LuaInterface.LuaDLL.tolua_pushint64(L, o);
				return 1;
			}

			// Reached for two or more arguments.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Logger.SetTimeGap");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetTimes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			string o = Logger.GetTimes();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int TimesShow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Logger.TimesShow();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Watch(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			Logger.Watch();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object so that == uses Unity's overloaded
			// operator rather than reference equality. An argument that is not a
			// UnityEngine.Object makes the cast throw, and the catch below reports that exception.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_level(System.IntPtr L)
	{
		try
		{
			// ToLua.Push is handed the enum value of Logger.level.
			LuaInterface.ToLua.Push(L, Logger.level);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_log_prefix(System.IntPtr L)
	{
		try
		{
			// Pushes a literal string instead of reading anything from Logger, so Lua sees this
			// exact text.
			LuaInterface.LuaDLL.lua_pushstring(L, "Logger ");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_log_dateStr(System.IntPtr L)
	{
		try
		{
			// Also a literal, a .NET custom date/time format pattern for hours, minutes, seconds
			// and milliseconds, followed by a space.
			LuaInterface.LuaDLL.lua_pushstring(L, "HH:mm:ss-fff ");
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDebugBuild(System.IntPtr L)
	{
		try
		{
			// Reads Logger.isDebugBuild on every access, so Lua sees its current value each time.
			LuaInterface.LuaDLL.lua_pushboolean(L, Logger.isDebugBuild);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useTime(System.IntPtr L)
	{
		try
		{
			// Pushed as a Lua integer through lua_pushinteger.
			LuaInterface.LuaDLL.lua_pushinteger(L, Logger.useTime);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_level(System.IntPtr L)
	{
		try
		{
			// The assigned value is read from stack index 2. CheckObject raises an error if it is
			// not a Logger.LogLevel, and in that case level is left unchanged.
			Logger.level = (Logger.LogLevel)LuaInterface.ToLua.CheckObject(L, 2, typeof(Logger.LogLevel));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
