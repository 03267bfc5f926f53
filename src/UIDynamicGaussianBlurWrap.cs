/// <summary>
/// Lets Lua scripts drive a UIDynamicGaussianBlur component. Scripts can read and write its blur
/// shader, iteration count, spread, downsample factor, target UITexture and showModel flag, and can
/// call UpdateUITexture. Register has to run before scripts touch the class. Setters return 0
/// because they push nothing, while getters and methods return the count of values they push.
/// Numeric setters convert Lua's double to the field's type, and getters push C# values back as Lua
/// numbers, booleans or userdata. Every callback catches exceptions and converts them into Lua
/// errors with a message naming the member.
/// </summary>
public class UIDynamicGaussianBlurWrap {
	public static void Register(LuaInterface.LuaState L) {
		// UISelfComponent is declared as the base, so inherited members resolve through its
		// registration.
		L.BeginClass(typeof(UIDynamicGaussianBlur), typeof(UISelfComponent), null);
		L.RegFunction("UpdateUITexture", UpdateUITexture);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("gaussianBlurShader", get_gaussianBlurShader, set_gaussianBlurShader);
		L.RegVar("iterations", get_iterations, set_iterations);
		L.RegVar("blurSpread", get_blurSpread, set_blurSpread);
		L.RegVar("downSample", get_downSample, set_downSample);
		L.RegVar("uiTexture", get_uiTexture, set_uiTexture);
		L.RegVar("showModel", get_showModel, set_showModel);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int UpdateUITexture(System.IntPtr L) {
		try {
			// The method takes only the instance, and a different argument count raises a Lua
			// error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)LuaInterface.ToLua.CheckObject<UIDynamicGaussianBlur>(L, 1);
			obj.UpdateUITexture();
			// UpdateUITexture returns nothing, so 0 results are pushed.
			return 0;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// Both operands are read without type checks. A non-Unity value makes the cast throw,
			// which ends in the catch.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gaussianBlurShader(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			UnityEngine.Shader ret = obj.gaussianBlurShader;
			// The shader goes through the sealed-type push variant, which takes the field's
			// declared type rather than checking the runtime type.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gaussianBlurShader on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_iterations(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			int ret = obj.iterations;
			// The int is pushed as a Lua integer, so a value of 3 arrives in Lua as 3.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index iterations on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_blurSpread(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			float ret = obj.blurSpread;
			// The float is widened to a Lua number. Lua may then show extra digits, for example
			// 0.1f reads back as about 0.100000001.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blurSpread on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_downSample(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			int ret = obj.downSample;
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index downSample on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uiTexture(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			UITexture ret = obj.uiTexture;
			// A null texture reaches Lua as nil.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiTexture on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_showModel(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			bool ret = obj.showModel;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showModel on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_gaussianBlurShader(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			// The non-generic check is given typeof(Shader). An argument of another type raises a
			// Lua error before the field is changed.
			UnityEngine.Shader arg0 = (UnityEngine.Shader)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			obj.gaussianBlurShader = arg0;
			return 0;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gaussianBlurShader on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_iterations(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			// luaL_checknumber rejects a non-number, and the int cast truncates toward zero. For
			// example, 2.7 stores 2 and -1.5 stores -1, with no rounding.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.iterations = arg0;
			return 0;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index iterations on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_blurSpread(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			// The double narrows to float, so very precise Lua values lose digits when they are
			// stored.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.blurSpread = arg0;
			return 0;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blurSpread on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_downSample(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			// The same truncation applies here, so 4.9 becomes a downsample of 4. This setter does
			// not check the range.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.downSample = arg0;
			return 0;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index downSample on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_uiTexture(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			// The generic check accepts a UITexture.
			UITexture arg0 = (UITexture)LuaInterface.ToLua.CheckObject<UITexture>(L, 2);
			obj.uiTexture = arg0;
			return 0;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiTexture on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_showModel(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDynamicGaussianBlur obj = (UIDynamicGaussianBlur)o;
			// The checked read validates argument 2 as a boolean instead of taking its Lua
			// truthiness.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// Setting the flag only assigns the field. Any visible effect depends on how
			// UIDynamicGaussianBlur reads it.
			obj.showModel = arg0;
			return 0;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showModel on a nil value");
		}
	}
}
