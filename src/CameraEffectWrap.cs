/*
 * Exposes the CameraEffect component to Lua through ToLua. Register maps Lua names to static
 * callbacks that each take the raw Lua state pointer. Each getter reads argument 1 as the
 * component and pushes one value. Each setter reads the component from argument 1 and the new
 * value from argument 2, assigns it, and pushes nothing. Every callback catches exceptions and
 * passes them to toluaL_exception so they reach Lua as errors instead of unwinding through native
 * code.
 */
using System;
using LuaInterface;

public class CameraEffectWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar between BeginClass and EndClass attaches to the
		// CameraEffect class, whose base type is given as MonoBehaviour; instance and _Material
		// get a null setter, so they are read-only from Lua.
		L.BeginClass(typeof(CameraEffect), typeof(UnityEngine.MonoBehaviour));
		// Lua's __eq metamethod is routed here so that comparisons in Lua use Unity's object
		// equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("shader", get_shader, set_shader);
		L.RegVar("distanceFactor", get_distanceFactor, set_distanceFactor);
		L.RegVar("timeFactor", get_timeFactor, set_timeFactor);
		L.RegVar("totalFactor", get_totalFactor, set_totalFactor);
		L.RegVar("waveWidth", get_waveWidth, set_waveWidth);
		L.RegVar("waveSpeed", get_waveSpeed, set_waveSpeed);
		L.RegVar("instance", get_instance, null);
		L.RegVar("_Material", get__Material, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// Two arguments are required because __eq always compares exactly two operands.
			ToLua.CheckArgsCount(L, 2);
			// Both operands are cast to UnityEngine.Object so the == below resolves to Unity's
			// overloaded operator rather than plain reference equality; that operator treats a
			// destroyed object as equal to null.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = obj == obj2;
			LuaDLL.lua_pushboolean(L, o);
			// The return value is the number of results left on the Lua stack.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_shader(IntPtr L)
	{
		object obj = null;
		try
		{
			// obj is assigned before the cast so the catch block can pass it, along with the fixed
			// message, to toluaL_exception when the receiver is nil or of the wrong type.
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Shader shader = ((CameraEffect)obj).shader;
			// Shader is a sealed type, so the sealed push variant is used.
			ToLua.PushSealed(L, shader);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index shader on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_distanceFactor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float distanceFactor = ((CameraEffect)obj).distanceFactor;
			// The float widens to a Lua number; for example, 0.5f is pushed as 0.5.
			LuaDLL.lua_pushnumber(L, distanceFactor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index distanceFactor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeFactor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float timeFactor = ((CameraEffect)obj).timeFactor;
			LuaDLL.lua_pushnumber(L, timeFactor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index timeFactor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_totalFactor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float totalFactor = ((CameraEffect)obj).totalFactor;
			LuaDLL.lua_pushnumber(L, totalFactor);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index totalFactor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_waveWidth(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float waveWidth = ((CameraEffect)obj).waveWidth;
			LuaDLL.lua_pushnumber(L, waveWidth);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index waveWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_waveSpeed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			float waveSpeed = ((CameraEffect)obj).waveSpeed;
			LuaDLL.lua_pushnumber(L, waveSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index waveSpeed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		try
		{
			// instance is static, so no receiver is read from the stack, and the catch block has
			// no obj to report.
			ToLua.Push(L, CameraEffect.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__Material(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.Material _Material = ((CameraEffect)obj)._Material;
			// The Material is pushed with the general Push, unlike the sealed variant used for
			// shader.
			ToLua.Push(L, _Material);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index _Material on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_shader(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraEffect cameraEffect = (CameraEffect)obj;
			// CheckObject raises a Lua error if argument 2 is not a Shader, so a bad value never
			// reaches the component.
			UnityEngine.Shader shader = (UnityEngine.Shader)ToLua.CheckObject(L, 2, typeof(UnityEngine.Shader));
			cameraEffect.shader = shader;
			// Zero results are returned because a setter leaves nothing on the stack.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index shader on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_distanceFactor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraEffect cameraEffect = (CameraEffect)obj;
			// luaL_checknumber errors on a non-number, and the double is narrowed to float; for
			// example, 0.1 is stored as the nearest float, about 0.100000001.
			float distanceFactor = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraEffect.distanceFactor = distanceFactor;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index distanceFactor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeFactor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraEffect cameraEffect = (CameraEffect)obj;
			// This follows the same check-and-narrow path as distanceFactor.
			float timeFactor = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraEffect.timeFactor = timeFactor;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index timeFactor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_totalFactor(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraEffect cameraEffect = (CameraEffect)obj;
			// totalFactor uses the same numeric check and float narrowing.
			float totalFactor = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraEffect.totalFactor = totalFactor;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index totalFactor on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_waveWidth(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraEffect cameraEffect = (CameraEffect)obj;
			// A non-numeric waveWidth raises a Lua error before any assignment happens.
			float waveWidth = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraEffect.waveWidth = waveWidth;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index waveWidth on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_waveSpeed(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			CameraEffect cameraEffect = (CameraEffect)obj;
			// The receiver is cast before argument 2 is checked, so a nil component is reported
			// ahead of a bad value.
			float waveSpeed = (float)LuaDLL.luaL_checknumber(L, 2);
			cameraEffect.waveSpeed = waveSpeed;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index waveSpeed on a nil value");
		}
	}
}
