/*
 * Exposes the sound manager to Lua scripts by mapping Lua names to static callbacks that unpack
 * Lua stack slots into C# arguments, call the matching member on the receiver or a static field,
 * and push any result back. Register builds the class table once, and the callbacks then run
 * whenever Lua touches those names. Overloads are chosen by stack depth, and RemoveFollowAudio
 * also checks the type in slot 2. Each callback catches C# exceptions and reports them through
 * toluaL_exception instead of letting them escape into the Lua runtime. Properties are get_/set_
 * pairs registered with RegVar, and three path fields have no setter.
 */
using LuaInterface;

/// <summary>
/// Lua binding for Branobex.Asset.SoundManager. Every callback follows the lua_CFunction contract:
/// it reads its arguments from the Lua stack and returns how many results it pushed. When Lua calls
/// a method with a colon, slot 1 holds the receiver, so each argument count below includes it.
/// </summary>
public class Branobex_Asset_SoundManagerWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass so that it
	/// attaches to this class's table. Lua sees the exact strings given here, so scripts must call
	/// "Puase" with that spelling.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// System.Object is given as the base type, so no other wrapped parent class contributes
		// members to this table.
		L.BeginClass(typeof(Branobex.Asset.SoundManager), typeof(System.Object));
		L.RegFunction("Puase", Puase);
		L.RegFunction("Init", Init);
		L.RegFunction("PlayMusic", PlayMusic);
		L.RegFunction("StopMusic", StopMusic);
		L.RegFunction("GetLastMusic", GetLastMusic);
		L.RegFunction("PlayAudioByGameObject", PlayAudioByGameObject);
		L.RegFunction("RemoveFollowAudio", RemoveFollowAudio);
		L.RegFunction("PlayVoice", PlayVoice);
		L.RegFunction("StopVoice", StopVoice);
		L.RegFunction("GetVoice", GetVoice);
		L.RegFunction("ShutDown", ShutDown);
		L.RegFunction("PlayAudio", PlayAudio);
		L.RegFunction("ClearClip", ClearClip);
		// Lua constructs instances with SoundManager.New(). __tostring is routed to ToLua's shared
		// op_ToString, so tostring(obj) in Lua uses that conversion.
		L.RegFunction("New", _CreateBranobex_Asset_SoundManager);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A null setter registers no write callback for these three static fields, so Lua can only
		// read them.
		L.RegVar("skillSoundEffectPath", get_skillSoundEffectPath, null);
		L.RegVar("uiSoundEffectPath", get_uiSoundEffectPath, null);
		L.RegVar("bgMusicPath", get_bgMusicPath, null);
		// Unlike the path fields, the static instance has both a getter and a setter, so a Lua
		// script can replace the shared manager.
		L.RegVar("instance", get_instance, set_instance);
		L.RegVar("soundVolume", get_soundVolume, set_soundVolume);
		L.RegVar("musicVolume", get_musicVolume, set_musicVolume);
		L.RegVar("isAudioOpen", get_isAudioOpen, set_isAudioOpen);
		L.RegVar("isMusicOpen", get_isMusicOpen, set_isMusicOpen);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateBranobex_Asset_SoundManager(System.IntPtr L)
	{
		try
		{
			// The constructor takes no arguments. SoundManager.New() gives a count of 0, but
			// SoundManager:New() puts the class table in slot 1, gives a count of 1 and falls
			// through to the error branch.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Branobex.Asset.SoundManager obj = new Branobex.Asset.SoundManager();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message, and its return value only
				// satisfies the int signature.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Branobex.Asset.SoundManager.New");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Puase(System.IntPtr L)
	{
		try
		{
			// Two slots are required: the receiver and one boolean. Any other count fails before
			// the receiver is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
			// luaL_checkboolean reads slot 2 as the boolean argument for Puase.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.Puase(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// The receiver is the only slot, and this wrapper does not guard the order of calls to
			// Init.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
			obj.Init();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayMusic(System.IntPtr L)
	{
		try
		{
			// The overload is picked by slot count only. For example, sm:PlayMusic("a") gives 2
			// and reaches the one-string form, and sm:PlayMusic("a", "b") gives 3 and reaches the
			// two-string form.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				// The boolean returned by PlayMusic is pushed so that the Lua caller gets it as
				// the single result.
				System.Boolean o = obj.PlayMusic(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.Boolean o = obj.PlayMusic(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				// Any count other than 2 or 3 is an error. This includes calling PlayMusic with a
				// dot instead of a colon, which drops the receiver.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Branobex.Asset.SoundManager.PlayMusic");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopMusic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
			obj.StopMusic();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetLastMusic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
			// The result is pushed as the single Lua return value.
			System.String o = obj.GetLastMusic();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAudioByGameObject(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A count of 3 means a GameObject plus one string, and a count of 4 adds a second
			// string. CheckObject with typeof(GameObject) rejects any other userdata in slot 2.
			if (count == 3)
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.PlayAudioByGameObject(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				System.String arg2 = LuaInterface.ToLua.CheckString(L, 4);
				// Both branches return 0 because PlayAudioByGameObject produces no value for Lua.
				obj.PlayAudioByGameObject(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Branobex.Asset.SoundManager.PlayAudioByGameObject");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int RemoveFollowAudio(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Both overloads take two slots, so the type in slot 2 decides. A number is tested
			// first and selects the Int32 form, and only if it is not a number is
			// FollowAudioSource tried. Anything else falls to the error.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Int32>(L, 2))
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				// lua_tonumber yields a double, and the cast to Int32 truncates toward zero. For
				// example, 2.7 becomes 2, so a fractional id from Lua silently maps to an integer
				// one.
				System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.RemoveFollowAudio(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<FollowAudioSource>(L, 2))
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				// ToObject is enough here because CheckTypes has already confirmed that slot 2
				// holds a FollowAudioSource.
				FollowAudioSource arg0 = (FollowAudioSource)LuaInterface.ToLua.ToObject(L, 2);
				obj.RemoveFollowAudio(arg0);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Branobex.Asset.SoundManager.RemoveFollowAudio");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayVoice(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three overloads are chosen by depth. A count of 2 is one string, 3 is two strings,
			// and 4 adds a callback of type Action<UnityEngine.Object, bool>.
			if (count == 2)
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.PlayVoice(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.PlayVoice(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				// CheckDelegate converts the Lua value in slot 4 into a C# Action, so the Lua
				// function can later be invoked from C# with the object and flag.
				System.Action<UnityEngine.Object, System.Boolean> arg2 = (System.Action<UnityEngine.Object, System.Boolean>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.Object, System.Boolean>>(L, 4);
				obj.PlayVoice(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Branobex.Asset.SoundManager.PlayVoice");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StopVoice(System.IntPtr L)
	{
		try
		{
			// StopVoice takes no arguments beyond the receiver, so exactly one slot is required.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
			obj.StopVoice();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetVoice(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
			// The AudioSource is pushed as the single Lua result. Lua then works on that C# object
			// through its own wrapper.
			UnityEngine.AudioSource o = obj.GetVoice();
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShutDown(System.IntPtr L)
	{
		try
		{
			// Only the receiver is accepted. This wrapper puts no check on the order in which
			// ShutDown is called relative to other members.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
			obj.ShutDown();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int PlayAudio(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// As with PlayMusic, a count of 2 selects the one-string overload and a count of 3
			// selects the two-string overload. Both return nothing to Lua.
			if (count == 2)
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				obj.PlayAudio(arg0);
				return 0;
			}
			else if (count == 3)
			{
				Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
				System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
				System.String arg1 = LuaInterface.ToLua.CheckString(L, 3);
				obj.PlayAudio(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Branobex.Asset.SoundManager.PlayAudio");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ClearClip(System.IntPtr L)
	{
		try
		{
			// One slot only: the receiver.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 1);
			obj.ClearClip();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_skillSoundEffectPath(System.IntPtr L)
	{
		try
		{
			// The static field is read directly and no stack slot is inspected, so this getter
			// works whether or not Lua passes a receiver.
			LuaInterface.LuaDLL.lua_pushstring(L, Branobex.Asset.SoundManager.skillSoundEffectPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_uiSoundEffectPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, Branobex.Asset.SoundManager.uiSoundEffectPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bgMusicPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushstring(L, Branobex.Asset.SoundManager.bgMusicPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_instance(System.IntPtr L)
	{
		try
		{
			// The current value of the static instance is pushed. The setter below can change it,
			// so each Lua read sees the latest assignment.
			LuaInterface.ToLua.PushObject(L, Branobex.Asset.SoundManager.instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_soundVolume(System.IntPtr L)
	{
		// o is declared outside the try so that the catch block can pass it to toluaL_exception.
		// This lets the error mention indexing a nil value when slot 1 did not yield an object.
		object o = null;

		try
		{
			// ToObject does no type check. If slot 1 holds some other C# object, the cast on the
			// next line throws and the catch turns that into a Lua error.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)o;
			System.Single ret = obj.soundVolume;
			// The float widens to the double that Lua numbers use, so no precision is lost on the
			// way out.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index soundVolume on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_musicVolume(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same pattern as soundVolume: slot 1 is the receiver, and a failed read or cast is
			// reported with the musicVolume message.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)o;
			System.Single ret = obj.musicVolume;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index musicVolume on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isAudioOpen(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Slot 1 is read and cast without checking, and the boolean field is pushed as a Lua
			// boolean.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)o;
			System.Boolean ret = obj.isAudioOpen;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isAudioOpen on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isMusicOpen(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Same pattern as isAudioOpen: slot 1 is the receiver and the field is pushed as a Lua
			// boolean.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)o;
			System.Boolean ret = obj.isMusicOpen;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isMusicOpen on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_instance(System.IntPtr L)
	{
		try
		{
			// The new value comes from slot 2 and slot 1 is not read. CheckObject<SoundManager>
			// makes sure only a SoundManager is stored into the shared field.
			Branobex.Asset.SoundManager arg0 = (Branobex.Asset.SoundManager)LuaInterface.ToLua.CheckObject<Branobex.Asset.SoundManager>(L, 2);
			Branobex.Asset.SoundManager.instance = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_soundVolume(System.IntPtr L)
	{
		object o = null;

		try
		{
			// For instance setters, slot 1 is the receiver and slot 2 is the assigned value, as in
			// sm.soundVolume = 0.5.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)o;
			// luaL_checknumber returns a double, and the cast narrows it to float. For example,
			// 0.3 is stored as the nearest float, about 0.30000001, so reading it back in Lua may
			// not give exactly 0.3.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.soundVolume = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index soundVolume on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_musicVolume(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)o;
			// Same narrowing from double to float as soundVolume, applied to musicVolume.
			System.Single arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.musicVolume = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index musicVolume on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isAudioOpen(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)o;
			// The new flag is read from slot 2 with luaL_checkboolean, matching the Puase argument
			// handling.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isAudioOpen = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isAudioOpen on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isMusicOpen(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Branobex.Asset.SoundManager obj = (Branobex.Asset.SoundManager)o;
			// Slot 2 holds the new flag and slot 1 the receiver, as in the isAudioOpen setter.
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isMusicOpen = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isMusicOpen on a nil value");
		}
	}
}
