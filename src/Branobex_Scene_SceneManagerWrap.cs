/*
 * Binds the scene manager to Lua. Register maps each Lua-visible name to a static callback. Each
 * callback checks the argument count and types by stack slot, calls the managed member and pushes
 * any result. Instance methods expect the object in slot 1, so Lua calls them with a colon.
 * GetIns, LoadLevel and LoadLevelAdditiveAsync are static and take no receiver.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for Branobex.Scene.SceneManager. Each callback returns the number of values it left
/// on the Lua stack. Managed exceptions are caught and passed back as Lua errors, so they do not
/// escape into native Lua.
/// </summary>
public class Branobex_Scene_SceneManagerWrap
{
	public static void Register(LuaState L)
	{
		// Every registration sits between BeginClass and EndClass, which open and close the class
		// table the names go into. The string names are what scripts use, so renaming one breaks
		// callers, while renaming the C# callback does not.
		L.BeginClass(typeof(Branobex.Scene.SceneManager), typeof(System.Object), null);
		L.RegFunction("GetIns", new LuaCSFunction(GetIns));
		L.RegFunction("InitGameScene", new LuaCSFunction(InitGameScene));
		L.RegFunction("GotoScene", new LuaCSFunction(GotoScene));
		L.RegFunction("LuaOnRsp0x0302", new LuaCSFunction(LuaOnRsp0x0302));
		L.RegFunction("SetLightActive", new LuaCSFunction(SetLightActive));
		L.RegFunction("LoadLevel", new LuaCSFunction(LoadLevel));
		L.RegFunction("LoadLevelAdditiveAsync", new LuaCSFunction(LoadLevelAdditiveAsync));
		L.RegFunction("New", new LuaCSFunction(_CreateBranobex_Scene_SceneManager));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Passing null as the setter makes curMapSceneId read-only from Lua.
		L.RegVar("curMapSceneId", new LuaCSFunction(get_curMapSceneId), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateBranobex_Scene_SceneManager(IntPtr L)
	{
		try
		{
			// New accepts no arguments at all. Any value on the stack, even a nil, makes the count
			// nonzero and raises the ctor error.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Branobex.Scene.SceneManager obj = new Branobex.Scene.SceneManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Branobex.Scene.SceneManager.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetIns(IntPtr L)
	{
		try
		{
			// GetIns is static, so the stack must be empty. A colon call such as
			// SceneManager:GetIns() passes the class table, which makes the count 1 and fails.
			ToLua.CheckArgsCount(L, 0);
			Branobex.Scene.SceneManager o = Branobex.Scene.SceneManager.GetIns();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int InitGameScene(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Branobex.Scene.SceneManager obj = (Branobex.Scene.SceneManager)ToLua.CheckObject<Branobex.Scene.SceneManager>(L, 1);
			obj.InitGameScene();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GotoScene(IntPtr L)
	{
		try
		{
			// Eight slots hold the receiver plus seven arguments in the managed parameter order.
			// The numbers at slots 3 and 8 are cast to int, which truncates toward zero: 2.9
			// becomes 2 and -1.5 becomes -1. Slots 5 to 7 must hold values CheckDelegate can turn
			// into Action, Action<int> and Action<float>.
			ToLua.CheckArgsCount(L, 8);
			Branobex.Scene.SceneManager obj = (Branobex.Scene.SceneManager)ToLua.CheckObject<Branobex.Scene.SceneManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.Int32 arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			System.String arg2 = ToLua.CheckString(L, 4);
			System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
			System.Action<System.Int32> arg4 = (System.Action<System.Int32>)ToLua.CheckDelegate<System.Action<System.Int32>>(L, 6);
			System.Action<System.Single> arg5 = (System.Action<System.Single>)ToLua.CheckDelegate<System.Action<System.Single>>(L, 7);
			System.Int32 arg6 = (int)LuaDLL.luaL_checknumber(L, 8);
			obj.GotoScene(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LuaOnRsp0x0302(IntPtr L)
	{
		try
		{
			// Three slots hold the receiver and two strings, which are forwarded unchanged.
			ToLua.CheckArgsCount(L, 3);
			Branobex.Scene.SceneManager obj = (Branobex.Scene.SceneManager)ToLua.CheckObject<Branobex.Scene.SceneManager>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.LuaOnRsp0x0302(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLightActive(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Branobex.Scene.SceneManager obj = (Branobex.Scene.SceneManager)ToLua.CheckObject<Branobex.Scene.SceneManager>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetLightActive(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadLevel(IntPtr L)
	{
		try
		{
			// LoadLevel is static, so the single slot is the level name and scripts call it with a
			// dot, not a colon.
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			Branobex.Scene.SceneManager.LoadLevel(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadLevelAdditiveAsync(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.String arg0 = ToLua.CheckString(L, 1);
			// The AsyncOperation is pushed back so the script can hold or poll it. Nothing here
			// waits for the load to finish.
			UnityEngine.AsyncOperation o = Branobex.Scene.SceneManager.LoadLevelAdditiveAsync(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_curMapSceneId(IntPtr L)
	{
		// o is declared outside the try so the catch can hand the receiver to toluaL_exception
		// with the nil-index message. ToObject does no type check, so a nil receiver throws a
		// NullReferenceException at the property access, and a wrong type throws
		// InvalidCastException.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Branobex.Scene.SceneManager)o).curMapSceneId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index curMapSceneId on a nil value");
		}
	}
}
