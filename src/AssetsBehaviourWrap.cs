/*
 * Exposes AssetsBehaviour to Lua through tolua-style bindings, so Register must run on a LuaState
 * before any script can use the class. Each callback reads its arguments from the Lua stack by
 * position, converts them to C# types, calls the matching AssetsBehaviour member, pushes any
 * result and returns how many values it pushed. Instance members expect the object in slot 1
 * (colon-call syntax), while static members start their arguments at slot 1. Every callback
 * catches exceptions and hands them to toluaL_exception, so a C# failure becomes a Lua error
 * instead of unwinding through the native caller.
 */
using System;
using LuaInterface;

public class AssetsBehaviourWrap
{
	/// <summary>
	/// Builds the Lua class table for AssetsBehaviour with System.Object as its base. Every
	/// RegFunction and RegVar call must sit between BeginClass and EndClass, since they add to the
	/// class that is currently open. "New" is mapped to the constructor callback and "__tostring"
	/// to the shared ToLua formatter. For each RegVar the second delegate is the getter and the
	/// third the setter; instance gets a null setter, so Lua can read it but has no setter to
	/// assign it through.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(AssetsBehaviour), typeof(System.Object));
		L.RegFunction("Init", new LuaInterface.LuaCSFunction(Init));
		L.RegFunction("vmStartUpdate", new LuaInterface.LuaCSFunction(vmStartUpdate));
		L.RegFunction("OnDecodeFont", new LuaInterface.LuaCSFunction(OnDecodeFont));
		L.RegFunction("RecheckUpdate", new LuaInterface.LuaCSFunction(RecheckUpdate));
		L.RegFunction("CreateLoadPanel", new LuaInterface.LuaCSFunction(CreateLoadPanel));
		L.RegFunction("CreateBgPanel", new LuaInterface.LuaCSFunction(CreateBgPanel));
		L.RegFunction("ClearBgPanel", new LuaInterface.LuaCSFunction(ClearBgPanel));
		L.RegFunction("SetLoadPanelIsNormalLoader", new LuaInterface.LuaCSFunction(SetLoadPanelIsNormalLoader));
		L.RegFunction("SetLoadPanelUIEffectEnable", new LuaInterface.LuaCSFunction(SetLoadPanelUIEffectEnable));
		L.RegFunction("DestroyLoadPanel", new LuaInterface.LuaCSFunction(DestroyLoadPanel));
		L.RegFunction("SetLoadPanelText", new LuaInterface.LuaCSFunction(SetLoadPanelText));
		L.RegFunction("Alert", new LuaInterface.LuaCSFunction(Alert));
		L.RegFunction("Confirm", new LuaInterface.LuaCSFunction(Confirm));
		L.RegFunction("DeleteUrlFile", new LuaInterface.LuaCSFunction(DeleteUrlFile));
		L.RegFunction("ClearWindow", new LuaInterface.LuaCSFunction(ClearWindow));
		L.RegFunction("Step", new LuaInterface.LuaCSFunction(Step));
		L.RegFunction("GetVersion", new LuaInterface.LuaCSFunction(GetVersion));
		L.RegFunction("Quit", new LuaInterface.LuaCSFunction(Quit));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateAssetsBehaviour));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(ToLua.op_ToString));
		L.RegVar("instance", new LuaInterface.LuaCSFunction(get_instance), null);
		L.RegVar("alertDepth", new LuaInterface.LuaCSFunction(get_alertDepth), new LuaInterface.LuaCSFunction(set_alertDepth));
		L.RegVar("alertDepth2", new LuaInterface.LuaCSFunction(get_alertDepth2), new LuaInterface.LuaCSFunction(set_alertDepth2));
		L.RegVar("_loadPanel", new LuaInterface.LuaCSFunction(get__loadPanel), new LuaInterface.LuaCSFunction(set__loadPanel));
		L.RegVar("loadBgTexture", new LuaInterface.LuaCSFunction(get_loadBgTexture), new LuaInterface.LuaCSFunction(set_loadBgTexture));
		L.RegVar("loadShaderStatus", new LuaInterface.LuaCSFunction(get_loadShaderStatus), new LuaInterface.LuaCSFunction(set_loadShaderStatus));
		L.RegVar("_bgPanel", new LuaInterface.LuaCSFunction(get__bgPanel), new LuaInterface.LuaCSFunction(set__bgPanel));
		L.RegVar("loadingPanelStatus", new LuaInterface.LuaCSFunction(get_loadingPanelStatus), new LuaInterface.LuaCSFunction(set_loadingPanelStatus));
		L.RegVar("bgPanelStatus", new LuaInterface.LuaCSFunction(get_bgPanelStatus), new LuaInterface.LuaCSFunction(set_bgPanelStatus));
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks these static methods as callable from native code,
	/// which ahead-of-time compiled platforms need for a managed function handed to the Lua
	/// runtime.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAssetsBehaviour(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values on the stack, which here is the number of
			// arguments the constructor was called with.
			int count = LuaDLL.lua_gettop(L);

			// Only the parameterless form exists: AssetsBehaviour.New() builds and pushes one
			// object and returns 1, while New(x) has count 1 and falls through to the Lua error
			// below.
			if (count == 0)
			{
				AssetsBehaviour obj = new AssetsBehaviour();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AssetsBehaviour.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Two stack values are required, self plus the flag, so calling Init with dot syntax
			// and no object fails the count check before any conversion runs.
			ToLua.CheckArgsCount(L, 2);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			// luaL_checkboolean raises a Lua error when slot 2 is not a boolean, so a number or
			// nil is rejected rather than coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.Init(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int vmStartUpdate(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			obj.vmStartUpdate();
			// Returning 0 tells Lua that no values were pushed, so the call yields nothing.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OnDecodeFont(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			obj.OnDecodeFont();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RecheckUpdate(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			// CheckDelegate turns the Lua function in slot 2 into a System.Action that the C# side
			// can store and call later.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.RecheckUpdate(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateLoadPanel(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			// The Lua callback is wrapped as Action<LoadingPanel>, so when C# invokes it the
			// script receives the LoadingPanel object as its argument.
			System.Action<LoadingPanel> arg0 = (System.Action<LoadingPanel>)ToLua.CheckDelegate<System.Action<LoadingPanel>>(L, 2);
			obj.CreateLoadPanel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CreateBgPanel(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			// Here the wrapped callback receives a GameObject instead of a LoadingPanel.
			System.Action<UnityEngine.GameObject> arg0 = (System.Action<UnityEngine.GameObject>)ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 2);
			obj.CreateBgPanel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearBgPanel(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			obj.ClearBgPanel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLoadPanelIsNormalLoader(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetLoadPanelIsNormalLoader(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLoadPanelUIEffectEnable(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetLoadPanelUIEffectEnable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DestroyLoadPanel(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			obj.DestroyLoadPanel();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetLoadPanelText(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			// CheckString raises a Lua error when slot 2 cannot be read as a string.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetLoadPanelText(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Alert(System.IntPtr L)
	{
		try
		{
			// Alert is static, so there is no self slot and the count alone picks the C# overload.
			int count = LuaDLL.lua_gettop(L);

			// With four arguments, for example Alert("a", "b", fn, true), count is 4 and the
			// shorter overload runs.
			if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				AssetsBehaviour.Alert(arg0, arg1, arg2, arg3);
				return 0;
			}
			else if (count == 5)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				string arg4 = ToLua.CheckString(L, 5);
				AssetsBehaviour.Alert(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: AssetsBehaviour.Alert");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Confirm(System.IntPtr L)
	{
		try
		{
			// Confirm is static and takes exactly eight arguments in the order string, string,
			// string, function, function, boolean, string, string; a missing or extra value fails
			// this check.
			ToLua.CheckArgsCount(L, 8);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			// Slots 4 and 5 both become System.Action callbacks, each converted separately from
			// its own Lua function.
			System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
			System.Action arg4 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
			bool arg5 = LuaDLL.luaL_checkboolean(L, 6);
			string arg6 = ToLua.CheckString(L, 7);
			string arg7 = ToLua.CheckString(L, 8);
			AssetsBehaviour.Confirm(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int DeleteUrlFile(System.IntPtr L)
	{
		try
		{
			// The static call takes no arguments, so invoking it with colon syntax pushes the
			// object as a stray argument, makes the count 1 and fails this check.
			ToLua.CheckArgsCount(L, 0);
			AssetsBehaviour.DeleteUrlFile();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearWindow(System.IntPtr L)
	{
		try
		{
			// Same zero-argument rule as DeleteUrlFile: call it with dot syntax on the class
			// table.
			ToLua.CheckArgsCount(L, 0);
			AssetsBehaviour.ClearWindow();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Step(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			obj.Step();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVersion(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			// The returned string is pushed onto the stack and the callback returns 1, so Lua
			// receives exactly one value.
			string o = obj.GetVersion();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Quit(System.IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)ToLua.CheckObject<AssetsBehaviour>(L, 1);
			obj.Quit();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_instance(System.IntPtr L)
	{
		try
		{
			// instance is static, so the getter reads no stack slot at all and just pushes the
			// current field value.
			ToLua.PushObject(L, AssetsBehaviour.instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_alertDepth(System.IntPtr L)
	{
		try
		{
			// alertDepth and alertDepth2 are static, so their getters push the integer straight
			// from the class.
			LuaDLL.lua_pushinteger(L, AssetsBehaviour.alertDepth);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_alertDepth2(System.IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushinteger(L, AssetsBehaviour.alertDepth2);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__loadPanel(System.IntPtr L)
	{
		try
		{
			// _loadPanel is also static and is pushed through the general Push path for a
			// LoadingPanel.
			ToLua.Push(L, AssetsBehaviour._loadPanel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_loadBgTexture(System.IntPtr L)
	{
		// o is declared outside the try so the catch block can pass the object that was being
		// indexed, together with a field-specific nil message, to toluaL_exception.
		object o = null;
		try
		{
			// Instance field getters read the target from slot 1; when that slot is nil, o is
			// null, reading obj.loadBgTexture throws, and the catch turns that into the nil-index
			// message.
			o = ToLua.ToObject(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)o;
			UnityEngine.Texture2D ret = obj.loadBgTexture;
			// PushSealed is the push variant used for the sealed Texture2D and GameObject types in
			// this file.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadBgTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_loadShaderStatus(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)o;
			// loadShaderStatus and the two panel status fields are pushed with the general Push
			// overload for their own types.
			LoadShaderStatus ret = obj.loadShaderStatus;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadShaderStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__bgPanel(System.IntPtr L)
	{
		try
		{
			// _bgPanel is static, so unlike the instance getters there is no object in slot 1 to
			// report on, and the plain exception handler is used.
			ToLua.PushSealed(L, AssetsBehaviour._bgPanel);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_loadingPanelStatus(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)o;
			LoadingPanelStatus ret = obj.loadingPanelStatus;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingPanelStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bgPanelStatus(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)o;
			LoadingPanelStatus ret = obj.bgPanelStatus;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bgPanelStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_alertDepth(System.IntPtr L)
	{
		try
		{
			// Setters read the new value from slot 2 because slot 1 holds the table or object
			// being assigned into. luaL_checknumber yields a double and the int cast truncates
			// toward zero, so 3.9 stores 3 and -2.5 stores -2.
			AssetsBehaviour.alertDepth = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_alertDepth2(System.IntPtr L)
	{
		try
		{
			AssetsBehaviour.alertDepth2 = (int)LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__loadPanel(System.IntPtr L)
	{
		try
		{
			// CheckObject<LoadingPanel> raises a Lua error when slot 2 does not hold a
			// LoadingPanel, so _loadPanel is not overwritten in that case.
			AssetsBehaviour._loadPanel = (LoadingPanel)ToLua.CheckObject<LoadingPanel>(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_loadBgTexture(System.IntPtr L)
	{
		object o = null;
		try
		{
			// The instance setters follow the getter pattern: the target object comes from slot 1
			// and the new value from slot 2.
			o = ToLua.ToObject(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)o;
			// The non-generic CheckObject checks slot 2 against the given type, so a value of any
			// other type raises an error before the field is assigned.
			UnityEngine.Texture2D arg0 = (UnityEngine.Texture2D)ToLua.CheckObject(L, 2, typeof(UnityEngine.Texture2D));
			obj.loadBgTexture = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadBgTexture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_loadShaderStatus(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)o;
			// The value read from slot 2 must match LoadShaderStatus, otherwise the call raises a
			// Lua error and the field is left unchanged.
			LoadShaderStatus arg0 = (LoadShaderStatus)ToLua.CheckObject(L, 2, typeof(LoadShaderStatus));
			obj.loadShaderStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadShaderStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__bgPanel(System.IntPtr L)
	{
		try
		{
			// A static setter with a type check, so Lua can replace _bgPanel only with a
			// GameObject.
			AssetsBehaviour._bgPanel = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_loadingPanelStatus(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)o;
			// loadingPanelStatus and bgPanelStatus share the LoadingPanelStatus type, so both
			// setters apply the same type check to slot 2.
			LoadingPanelStatus arg0 = (LoadingPanelStatus)ToLua.CheckObject(L, 2, typeof(LoadingPanelStatus));
			obj.loadingPanelStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadingPanelStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_bgPanelStatus(System.IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			AssetsBehaviour obj = (AssetsBehaviour)o;
			LoadingPanelStatus arg0 = (LoadingPanelStatus)ToLua.CheckObject(L, 2, typeof(LoadingPanelStatus));
			// Apart from the field it writes and its error text, this setter matches
			// set_loadingPanelStatus.
			obj.bgPanelStatus = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index bgPanelStatus on a nil value");
		}
	}
}
