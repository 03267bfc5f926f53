/// <summary>
/// Exposes ScreenSpaceFog components to Lua through tolua. Register binds one method (SetFogMode),
/// the __eq and __tostring metamethods and six properties between BeginClass and EndClass, with
/// MonoBehaviour as the base. The property callbacks share one shape: read the component from stack
/// slot 1 with an unchecked cast, then either push one value or read slot 2 and assign it.
/// SetFogMode instead checks both the argument count and the receiver's type before calling
/// through. Every callback catches System.Exception and hands it to toluaL_exception, so errors
/// surface in Lua instead of propagating out of the callback.
/// </summary>
public class ScreenSpaceFogWrap {
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(ScreenSpaceFog), typeof(UnityEngine.MonoBehaviour));
		// SetFogMode is registered as a method, so a script calls it as fog:SetFogMode(1), which
		// places the component in slot 1 and the number in slot 2.
		L.RegFunction("SetFogMode", SetFogMode);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("fogMode", get_fogMode, set_fogMode);
		L.RegVar("startDistance", get_startDistance, set_startDistance);
		L.RegVar("globalDensity", get_globalDensity, set_globalDensity);
		L.RegVar("heightScale", get_heightScale, set_heightScale);
		L.RegVar("height", get_height, set_height);
		L.RegVar("globalFogColor", get_globalFogColor, set_globalFogColor);
		L.EndClass();
	}

	/// <summary>
	/// Unlike the property callbacks, this requires exactly two arguments and uses
	/// CheckObject&lt;ScreenSpaceFog&gt; on slot 1, so a wrong receiver is rejected by a type check
	/// rather than by a failed cast. Its catch uses the overload that takes no object or message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetFogMode(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			ScreenSpaceFog obj = (ScreenSpaceFog)LuaInterface.ToLua.CheckObject<ScreenSpaceFog>(L, 1);
			// The double from Lua is truncated toward zero before the call, so 2.7 passes 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetFogMode(arg0);
			return 0;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same as in SceneShadowMapCameraWrap: both sides are cast to UnityEngine.Object so Unity's
	/// overloaded == decides, and a destroyed object equals null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// The enum is pushed through ToLua.Push, and set_fogMode reads it back with CheckObject
	/// against the FogMode type, so both directions go through tolua's handling of that type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_fogMode(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScreenSpaceFog.FogMode ret = ((ScreenSpaceFog)o).fogMode;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fogMode on a nil value");
		}
	}

	/// <summary>
	/// startDistance, globalDensity, heightScale and height share this float getter shape, widening
	/// to Lua's number through lua_pushnumber and differing only in the member read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_startDistance(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((ScreenSpaceFog)o).startDistance;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startDistance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_globalDensity(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((ScreenSpaceFog)o).globalDensity;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index globalDensity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_heightScale(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((ScreenSpaceFog)o).heightScale;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index heightScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_height(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((ScreenSpaceFog)o).height;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	/// <summary>
	/// Color is a struct and goes through the Push overload for UnityEngine.Color;
	/// set_globalFogColor uses the matching ToColor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_globalFogColor(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Color ret = ((ScreenSpaceFog)o).globalFogColor;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index globalFogColor on a nil value");
		}
	}

	/// <summary>
	/// Setters return 0 because they push nothing. Slot 1 is cast without a type check, so a nil or
	/// foreign object there throws, and the catch reports it with the member name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_fogMode(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScreenSpaceFog obj = (ScreenSpaceFog)o;
			// CheckObject tests slot 2 against FogMode before the cast, so a mismatched value
			// fails there and fogMode keeps its previous value.
			ScreenSpaceFog.FogMode arg0 = (ScreenSpaceFog.FogMode)LuaInterface.ToLua.CheckObject(L, 2, typeof(ScreenSpaceFog.FogMode));
			obj.fogMode = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fogMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_startDistance(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScreenSpaceFog obj = (ScreenSpaceFog)o;
			// The double is narrowed to float, so a distance of 100.3 is stored as the nearest
			// float, about 100.300003; the other float setters below narrow the same way.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.startDistance = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startDistance on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_globalDensity(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScreenSpaceFog obj = (ScreenSpaceFog)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.globalDensity = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index globalDensity on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_heightScale(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScreenSpaceFog obj = (ScreenSpaceFog)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.heightScale = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index heightScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_height(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScreenSpaceFog obj = (ScreenSpaceFog)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.height = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index height on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_globalFogColor(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			ScreenSpaceFog obj = (ScreenSpaceFog)o;
			// ToColor converts slot 2 into a Color struct, and because Color is a value type, the
			// assignment stores a copy rather than a shared reference.
			UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
			obj.globalFogColor = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index globalFogColor on a nil value");
		}
	}
}
