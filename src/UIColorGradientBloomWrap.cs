/*
 * Exposes UIColorGradientBloom to Lua scripts through ToLua. Register declares the class to the
 * Lua state with PostEffectsBase as its base, then binds three methods, an __eq and a __tostring
 * metamethod, and twelve read-write properties to the static callbacks below. Each callback reads
 * the Lua stack that L points to, with the target instance at index 1 and any value at index 2. It
 * then calls or touches the C# member and returns how many results it pushed back. An exception in
 * any callback is caught and handed to LuaDLL.toluaL_exception, so it is reported back through
 * Lua.
 */
using System;
using UnityEngine;
using LuaInterface;

public class UIColorGradientBloomWrap
{
	/// <summary>
	/// BeginClass opens the class and EndClass closes it, so every RegFunction and RegVar call has
	/// to stay between the two; the second type given to BeginClass names PostEffectsBase as the
	/// Lua-side base class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UIColorGradientBloom), typeof(PostEffectsBase));
		L.RegFunction("InPut", InPut);
		L.RegFunction("OutPut", OutPut);
		L.RegFunction("SetBloomSize", SetBloomSize);
		// The __eq entry makes Lua's == on two wrapped objects go through op_Equality below rather
		// than comparing the userdata alone.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so reading obj.material from Lua runs
		// get_material and assigning to it runs set_material; the same holds for the other eleven
		// properties.
		L.RegVar("material", get_material, set_material);
		L.RegVar("bloomColor", get_bloomColor, set_bloomColor);
		L.RegVar("bloomColor2", get_bloomColor2, set_bloomColor2);
		L.RegVar("colorPos", get_colorPos, set_colorPos);
		L.RegVar("flowSpeed", get_flowSpeed, set_flowSpeed);
		L.RegVar("iterations", get_iterations, set_iterations);
		L.RegVar("blurSpread", get_blurSpread, set_blurSpread);
		L.RegVar("blurStrength", get_blurStrength, set_blurStrength);
		L.RegVar("downSample", get_downSample, set_downSample);
		L.RegVar("strength", get_strength, set_strength);
		L.RegVar("bloomFactor", get_bloomFactor, set_bloomFactor);
		L.RegVar("outPutJson", get_outPutJson, set_outPutJson);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable callback so ahead-of-time platforms such
	/// as IL2CPP can build a wrapper for it; every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InPut(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted: the instance, which obj:InPut() passes implicitly.
			// A call such as obj:InPut(x) fails this count check and is reported as a Lua error.
			ToLua.CheckArgsCount(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)ToLua.CheckObject<UIColorGradientBloom>(L, 1);
			obj.InPut();
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OutPut(IntPtr L)
	{
		try
		{
			// Same contract as InPut: only the instance, and no results pushed.
			ToLua.CheckArgsCount(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)ToLua.CheckObject<UIColorGradientBloom>(L, 1);
			obj.OutPut();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBloomSize(IntPtr L)
	{
		try
		{
			// Two arguments are required: the instance, then a number for the bloom size.
			ToLua.CheckArgsCount(L, 2);
			UIColorGradientBloom obj = (UIColorGradientBloom)ToLua.CheckObject<UIColorGradientBloom>(L, 1);
			// luaL_checknumber raises an error for a non-number, and the double it returns is
			// narrowed to float, so 0.1 becomes the nearest float value.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBloomSize(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so an argument that is not a UnityEngine.Object makes
			// this cast throw, and the catch turns that into a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == on UnityEngine.Object is used, so an object already destroyed
			// compares equal to null.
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
	static int get_material(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception, together
		// with the nil-index message, when the instance turns out to be missing.
		object o = null;

		try
		{
			// The instance is only cast, not checked. An object of another type makes the cast
			// throw, and a null one throws on the member access; both land in the catch.
			o = ToLua.ToObject(L, 1);
			UnityEngine.Material ret = ((UIColorGradientBloom)o).material;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_bloomColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Color ret = ((UIColorGradientBloom)o).bloomColor;
			// Color is a struct, so the value pushed to Lua is a snapshot; changing it in Lua does
			// not change the component until it is assigned back through set_bloomColor.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bloomColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_bloomColor2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Color ret = ((UIColorGradientBloom)o).bloomColor2;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bloomColor2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_colorPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Single ret = ((UIColorGradientBloom)o).colorPos;
			// The float is widened to a Lua number, so reading colorPos back can show extra
			// digits, such as 0.1 appearing as 0.100000001490116.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_flowSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Single ret = ((UIColorGradientBloom)o).flowSpeed;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index flowSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_iterations(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Int32 ret = ((UIColorGradientBloom)o).iterations;
			// iterations is an int, so it is pushed as a Lua integer and not as a float.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index iterations on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_blurSpread(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Single ret = ((UIColorGradientBloom)o).blurSpread;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blurSpread on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_blurStrength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Single ret = ((UIColorGradientBloom)o).blurStrength;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blurStrength on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_downSample(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Int32 ret = ((UIColorGradientBloom)o).downSample;
			// downSample is pushed as a Lua integer, like iterations.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index downSample on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_strength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Single ret = ((UIColorGradientBloom)o).strength;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index strength on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_bloomFactor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Single ret = ((UIColorGradientBloom)o).bloomFactor;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bloomFactor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_outPutJson(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.String ret = ((UIColorGradientBloom)o).outPutJson;
			// The JSON text is handed to Lua as a plain string, with no parsing done here.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index outPutJson on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_material(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			// Unlike the instance at index 1, the new value must pass CheckObject as a Material;
			// otherwise a Lua error is raised before anything is assigned.
			UnityEngine.Material arg0 = (UnityEngine.Material)ToLua.CheckObject<UnityEngine.Material>(L, 2);
			obj.material = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index material on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_bloomColor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			// ToColor reads argument 2 with no separate count or type check call in this method.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.bloomColor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bloomColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_bloomColor2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.bloomColor2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bloomColor2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_colorPos(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			// The Lua number is narrowed from double to float before it is stored.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.colorPos = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorPos on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_flowSpeed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.flowSpeed = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index flowSpeed on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_iterations(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			// The (int) cast truncates toward zero: a Lua value of 2.9 sets iterations to 2, and
			// -1.5 sets it to -1.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.iterations = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index iterations on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_blurSpread(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.blurSpread = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blurSpread on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_blurStrength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.blurStrength = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index blurStrength on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_downSample(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			// The same truncation applies here: 3.5 sets downSample to 3.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.downSample = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index downSample on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_strength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.strength = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index strength on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_bloomFactor(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.bloomFactor = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bloomFactor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_outPutJson(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UIColorGradientBloom obj = (UIColorGradientBloom)o;
			// CheckString reads argument 2 as the new JSON text, and it is stored as given.
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.outPutJson = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index outPutJson on a nil value");
		}
	}
}
