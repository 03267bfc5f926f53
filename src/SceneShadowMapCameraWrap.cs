/// <summary>
/// Exposes SceneShadowMapCamera components to Lua scripts through the tolua binding layer. Register
/// opens a class entry with MonoBehaviour as its base, then binds an equality metamethod, a string
/// conversion and eight properties to static callbacks. Each callback gets the Lua stack handle and
/// reads the component from stack slot 1. A getter then pushes one member's value, while a setter
/// reads slot 2 and stores it. The wrapper keeps no state of its own; every call works directly on
/// the component passed in from Lua, and Register has to run against the LuaState before any script
/// touches these members.
/// </summary>
public class SceneShadowMapCameraWrap {
	public static void Register(LuaInterface.LuaState L) {
		// Every RegFunction and RegVar call below must fall between BeginClass and EndClass, which
		// bracket the entries belonging to this class.
		L.BeginClass(typeof(SceneShadowMapCamera), typeof(UnityEngine.MonoBehaviour));
		// Binding __eq means Lua's == on two wrapped values is decided by op_Equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter under the member name that scripts use.
		L.RegVar("shadowOn", get_shadowOn, set_shadowOn);
		L.RegVar("orthographicSize", get_orthographicSize, set_orthographicSize);
		L.RegVar("cullingMask", get_cullingMask, set_cullingMask);
		L.RegVar("mainLight", get_mainLight, set_mainLight);
		L.RegVar("followTarget", get_followTarget, set_followTarget);
		L.RegVar("textureWidth", get_textureWidth, set_textureWidth);
		L.RegVar("textureHeight", get_textureHeight, set_textureHeight);
		L.RegVar("shadowStrength", get_shadowStrength, set_shadowStrength);
		L.EndClass();
	}

	/// <summary>
	/// Both operands are cast to UnityEngine.Object, so Unity's overloaded == decides and a
	/// destroyed object compares equal to null. A non-Object operand throws InvalidCastException,
	/// which the catch turns into a Lua error, and CheckArgsCount rejects any call that does not
	/// pass exactly two arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua that one result, the boolean, was pushed.
			return 1;
		}
		catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// All eight getters share this shape. o starts as null so the catch still has a value to
	/// report if ToObject itself throws. A nil or wrong-typed slot 1 makes the cast or the member
	/// access throw, and the catch passes o, along with a message naming the member, to
	/// toluaL_exception, whose result becomes the callback's return value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_shadowOn(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((SceneShadowMapCamera)o).shadowOn;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shadowOn on a nil value");
		}
	}

	/// <summary>
	/// orthographicSize is an int on the component, so it is pushed as a Lua integer rather than a
	/// number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_orthographicSize(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((SceneShadowMapCamera)o).orthographicSize;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index orthographicSize on a nil value");
		}
	}

	/// <summary>
	/// LayerMask is a struct and goes through the dedicated PushLayerMask conversion, paired with
	/// ToLayerMask in set_cullingMask.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_cullingMask(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.LayerMask ret = ((SceneShadowMapCamera)o).cullingMask;
			LuaInterface.ToLua.PushLayerMask(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cullingMask on a nil value");
		}
	}

	/// <summary>
	/// mainLight and followTarget both hold GameObjects and use the same
	/// PushSealed&lt;GameObject&gt; push, so the two getters differ only in the member read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mainLight(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((SceneShadowMapCamera)o).mainLight;
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mainLight on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_followTarget(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((SceneShadowMapCamera)o).followTarget;
			LuaInterface.ToLua.PushSealed<UnityEngine.GameObject>(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index followTarget on a nil value");
		}
	}

	/// <summary>
	/// textureWidth and textureHeight use identical int getters and setters; nothing here checks
	/// one against the other or against a size limit.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_textureWidth(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((SceneShadowMapCamera)o).textureWidth;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textureWidth on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_textureHeight(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((SceneShadowMapCamera)o).textureHeight;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textureHeight on a nil value");
		}
	}

	/// <summary>
	/// shadowStrength is a float widened to Lua's number on push, so a value set from Lua can read
	/// back with float rounding.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_shadowStrength(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			float ret = ((SceneShadowMapCamera)o).shadowStrength;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shadowStrength on a nil value");
		}
	}

	/// <summary>
	/// In every setter, slot 1 holds the component and slot 2 the new value, and returning 0 tells
	/// Lua nothing was pushed. The value is read before the assignment, so a failed read leaves the
	/// member unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_shadowOn(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			SceneShadowMapCamera obj = (SceneShadowMapCamera)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.shadowOn = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shadowOn on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_orthographicSize(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			SceneShadowMapCamera obj = (SceneShadowMapCamera)o;
			// luaL_checknumber yields a double, and the int cast truncates toward zero: 7.9 stores
			// 7 and -2.5 stores -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.orthographicSize = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index orthographicSize on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_cullingMask(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			SceneShadowMapCamera obj = (SceneShadowMapCamera)o;
			// ToLayerMask converts slot 2 back into the LayerMask struct that PushLayerMask
			// produced in the getter.
			UnityEngine.LayerMask arg0 = LuaInterface.ToLua.ToLayerMask(L, 2);
			obj.cullingMask = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index cullingMask on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mainLight(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			SceneShadowMapCamera obj = (SceneShadowMapCamera)o;
			// CheckObject validates slot 2 against GameObject before the cast. Slot 1 in every
			// setter is only cast, so a wrong target type surfaces as an InvalidCastException
			// caught below.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.mainLight = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index mainLight on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_followTarget(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			SceneShadowMapCamera obj = (SceneShadowMapCamera)o;
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.followTarget = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index followTarget on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_textureWidth(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			SceneShadowMapCamera obj = (SceneShadowMapCamera)o;
			// Same truncation as orthographicSize: setting textureWidth to 512.6 stores 512.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.textureWidth = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textureWidth on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_textureHeight(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			SceneShadowMapCamera obj = (SceneShadowMapCamera)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.textureHeight = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index textureHeight on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_shadowStrength(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			SceneShadowMapCamera obj = (SceneShadowMapCamera)o;
			// The double from Lua is narrowed to float, so 0.1 is stored as the nearest float,
			// about 0.100000001.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.shadowStrength = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index shadowStrength on a nil value");
		}
	}
}
