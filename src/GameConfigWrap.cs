/*
 * Exposes the Unity component GameConfig to Lua through the ToLua binding layer, so scripts can
 * call its methods and read or assign its fields by name. Register runs once against a LuaState
 * and binds each Lua-visible name to one static callback in this class. Every callback follows the
 * Lua C-function contract: it reads its arguments from numbered stack slots, pushes any results,
 * and returns how many it pushed. Managed exceptions never cross back into native Lua; each one is
 * caught and turned into a Lua error. Instance members expect the GameConfig object in slot 1,
 * while static members ignore that slot.
 */
using System;
using LuaInterface;

/// <summary>
/// Only static members live here. Register is the entry point, and every other method is a callback
/// that Lua reaches only through the names Register binds to it, so renaming a method means editing
/// its registration line too.
/// </summary>
public class GameConfigWrap {
	/// <summary>
	/// Must run after the LuaState exists and before any script touches GameConfig. Scripts see
	/// only the names registered here, so a new GameConfig member stays invisible to Lua until it
	/// gets a RegFunction or RegVar line between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L) {
		// Passing MonoBehaviour as the base type registers GameConfig as its subclass in the
		// binding. The string is the name scripts use for the class table.
		L.BeginClass(typeof(GameConfig), typeof(UnityEngine.MonoBehaviour), "GameConfig");
		// Each RegFunction pairs a Lua method name with one callback below. Instance methods are
		// called from Lua with a colon, which puts the object in slot 1.
		L.RegFunction("SetRoleLevel", SetRoleLevel);
		L.RegFunction("SetNeedDownloadResLv", SetNeedDownloadResLv);
		L.RegFunction("SetLogLevel", SetLogLevel);
		L.RegFunction("LoadConfigFile", LoadConfigFile);
		L.RegFunction("deleteHostUrl", deleteHostUrl);
		L.RegFunction("deleteSourcesUpdateURL", deleteSourcesUpdateURL);
		L.RegFunction("deleteVersionFileURL", deleteVersionFileURL);
		L.RegFunction("PreloadAppSplit", PreloadAppSplit);
		L.RegFunction("UseVoice", UseVoice);
		L.RegFunction("SetAllLogStatus", SetAllLogStatus);
		L.RegFunction("SetLanCfg", SetLanCfg);
		L.RegFunction("AddLanguageLoadCallback", AddLanguageLoadCallback);
		L.RegFunction("CallLanguageLoadCallback", CallLanguageLoadCallback);
		L.RegFunction("GetLanguageConfigInFile", GetLanguageConfigInFile);
		L.RegFunction("IsNetworkReachability", IsNetworkReachability);
		// Binding __eq makes Lua's == on two GameConfig userdata run op_Equality instead of plain
		// identity comparison.
		L.RegFunction("__eq", op_Equality);
		// __tostring uses the library's shared converter, so tostring(obj) in Lua yields the
		// managed object's string form.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar binds a getter and a setter to one property name. Reading the name in Lua calls
		// the first callback, and assigning to it calls the second.
		L.RegVar("debugFlg", get_debugFlg, set_debugFlg);
		L.RegVar("useLocalAssets", get_useLocalAssets, set_useLocalAssets);
		L.RegVar("usePCAssets", get_usePCAssets, set_usePCAssets);
		L.RegVar("languageType", get_languageType, set_languageType);
		L.RegVar("useChangeSize", get_useChangeSize, set_useChangeSize);
		L.RegVar("useChangeName", get_useChangeName, set_useChangeName);
		L.RegVar("useXXtea", get_useXXtea, set_useXXtea);
		L.RegVar("xxTeaKeyStr", get_xxTeaKeyStr, set_xxTeaKeyStr);
		L.RegVar("isMaJiaBao", get_isMaJiaBao, set_isMaJiaBao);
		L.RegVar("isChangeBundlePathAndName", get_isChangeBundlePathAndName, set_isChangeBundlePathAndName);
		L.RegVar("isRandomBundelFilePathAndName", get_isRandomBundelFilePathAndName, set_isRandomBundelFilePathAndName);
		L.RegVar("isLoadAppBreakUpk", get_isLoadAppBreakUpk, set_isLoadAppBreakUpk);
		L.RegVar("checkXXKey", get_checkXXKey, set_checkXXKey);
		L.RegVar("isNeedSubmitXX", get_isNeedSubmitXX, set_isNeedSubmitXX);
		L.RegVar("useDB", get_useDB, set_useDB);
		L.RegVar("isCkStatus", get_isCkStatus, set_isCkStatus);
		L.RegVar("uiSize", get_uiSize, set_uiSize);
		L.RegVar("frameRate", get_frameRate, set_frameRate);
		L.RegVar("csVersion", get_csVersion, set_csVersion);
		L.RegVar("cameraLensRotation", get_cameraLensRotation, set_cameraLensRotation);
		L.RegVar("cameraAngle", get_cameraAngle, set_cameraAngle);
		L.RegVar("cameraOffsetY", get_cameraOffsetY, set_cameraOffsetY);
		L.RegVar("cameraDistance", get_cameraDistance, set_cameraDistance);
		L.RegVar("maxPlayerCount", get_maxPlayerCount, set_maxPlayerCount);
		L.RegVar("useLight", get_useLight, set_useLight);
		L.RegVar("logLevel", get_logLevel, set_logLevel);
		L.RegVar("useLog", get_useLog, set_useLog);
		L.RegVar("LanguageStrList", get_LanguageStrList, set_LanguageStrList);
		L.RegVar("useSdkToken", get_useSdkToken, set_useSdkToken);
		L.RegVar("autoLogin", get_autoLogin, set_autoLogin);
		L.RegVar("printUseAssets", get_printUseAssets, set_printUseAssets);
		L.RegVar("gameID", get_gameID, set_gameID);
		L.RegVar("languageConfig", get_languageConfig, set_languageConfig);
		// serverGivedHost is a static field. Its getter and setter never read slot 1, so the value
		// is shared by every reference to the class.
		L.RegVar("serverGivedHost", get_serverGivedHost, set_serverGivedHost);
		L.RegVar("checkHostUrl", get_checkHostUrl, set_checkHostUrl);
		// clientSecret and serverSecret are static strings. They are read and written through the
		// class exactly like serverGivedHost.
		L.RegVar("clientSecret", get_clientSecret, set_clientSecret);
		L.RegVar("serverSecret", get_serverSecret, set_serverSecret);
		L.RegVar("useLocalLua", get_useLocalLua, set_useLocalLua);
		L.RegVar("platformTag", get_platformTag, set_platformTag);
		L.RegVar("platformTagValue", get_platformTagValue, set_platformTagValue);
		L.RegVar("key_platformTag", get_key_platformTag, set_key_platformTag);
		L.RegVar("installBuildTime", get_installBuildTime, set_installBuildTime);
		// A null setter registers the name with no way to assign it from Lua, so every name from
		// here through instance is read-only to scripts, except platformData.
		L.RegVar("webUrl", get_webUrl, null);
		L.RegVar("loginUrl", get_loginUrl, null);
		L.RegVar("serverlistUrl", get_serverlistUrl, null);
		L.RegVar("loadBgName", get_loadBgName, null);
		L.RegVar("loginBgName", get_loginBgName, null);
		L.RegVar("platformId", get_platformId, null);
		L.RegVar("cachePath", get_cachePath, null);
		L.RegVar("localAssetsPath", get_localAssetsPath, null);
		L.RegVar("strPlatformId", get_strPlatformId, null);
		// platformData is the one name in this late block that has a setter.
		L.RegVar("platformData", get_platformData, set_platformData);
		L.RegVar("host", get_host, null);
		L.RegVar("useSdk", get_useSdk, null);
		// instance is read through the class rather than through an object, so scripts can reach
		// the live component without already holding a reference to it.
		L.RegVar("instance", get_instance, null);
		// Closes the class started by BeginClass. Registrations placed after this line would not
		// attach to GameConfig.
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a callback that native code invokes. Ahead-of-time compiled
	/// platforms need this so the Lua runtime can call into managed code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetRoleLevel(IntPtr L) {
		try {
			// Exactly two values are required, self plus one argument. A dot call such as
			// GameConfig.SetRoleLevel(5) passes only one and raises a Lua error before the object
			// is touched.
			ToLua.CheckArgsCount(L, 2);
			// The generic check raises a Lua error if slot 1 is not a GameConfig, which also
			// catches calls made with a dot instead of a colon on some other value.
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			// The Lua number arrives as a double and the cast truncates toward zero. For example,
			// 7.9 becomes 7 and -2.5 becomes -2. A non-number argument raises an error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetRoleLevel(arg0);
			// Zero tells Lua that no results were pushed, so the call yields nothing in the
			// script.
			return 0;
		}
		catch(Exception e) {
			// Any managed exception from the argument checks or from GameConfig itself is
			// converted here into a Lua error, with its message, at the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetNeedDownloadResLv(IntPtr L) {
		try {
			// Same shape as SetRoleLevel: self plus one integer, truncated the same way before
			// GameConfig receives it.
			ToLua.CheckArgsCount(L, 2);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetNeedDownloadResLv(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLogLevel(IntPtr L) {
		try {
			// Takes the level as a plain integer, while the logLevel property setter further down
			// expects a LogLevel enum value in the same role.
			ToLua.CheckArgsCount(L, 2);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetLogLevel(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadConfigFile(IntPtr L) {
		try {
			// Only self is expected, so the Lua call is obj:LoadConfigFile() with no further
			// arguments. Any extra argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			obj.LoadConfigFile();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int deleteHostUrl(IntPtr L) {
		try {
			// The three delete callbacks are argument-free instance calls. Each forwards straight
			// to the same-named GameConfig method.
			ToLua.CheckArgsCount(L, 1);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			obj.deleteHostUrl();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int deleteSourcesUpdateURL(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			obj.deleteSourcesUpdateURL();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int deleteVersionFileURL(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			obj.deleteVersionFileURL();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int PreloadAppSplit(IntPtr L) {
		try {
			// No slot is reserved for self because the target is static. Scripts must use
			// GameConfig.PreloadAppSplit(); the colon form passes one argument and fails this
			// check.
			ToLua.CheckArgsCount(L, 0);
			bool o = GameConfig.PreloadAppSplit();
			// The boolean is pushed as a native Lua boolean, not as userdata.
			LuaDLL.lua_pushboolean(L, o);
			// Returning 1 tells Lua to take the single pushed boolean as the call's result.
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UseVoice(IntPtr L) {
		try {
			// Like PreloadAppSplit, this is a static query that takes zero arguments and is called
			// with a dot.
			ToLua.CheckArgsCount(L, 0);
			bool o = GameConfig.UseVoice();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAllLogStatus(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			// The flag must be a real Lua boolean. Other values, such as nil or 1, raise an
			// argument error instead of being treated as true or false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAllLogStatus(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLanCfg(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			// Slot 2 must already be a managed Dictionary<string,string>. A plain Lua table is not
			// converted and fails the type check.
			System.Collections.Generic.Dictionary<string,string> arg0 = (System.Collections.Generic.Dictionary<string,string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string,string>));
			obj.SetLanCfg(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddLanguageLoadCallback(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 2);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			// A Lua function in slot 2 is converted into a System.Action delegate. C# code can
			// then invoke it later, after this call has returned.
			System.Action arg0 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 2);
			obj.AddLanguageLoadCallback(arg0);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CallLanguageLoadCallback(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			// Forwards to GameConfig with no arguments. The delegates stored through
			// AddLanguageLoadCallback are managed entirely inside GameConfig.
			obj.CallLanguageLoadCallback();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLanguageConfigInFile(IntPtr L) {
		try {
			ToLua.CheckArgsCount(L, 1);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			obj.GetLanguageConfigInFile();
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsNetworkReachability(IntPtr L) {
		try {
			// Even though the name reads like a global query, this is an instance method and needs
			// the object as self.
			ToLua.CheckArgsCount(L, 1);
			GameConfig obj = (GameConfig)ToLua.CheckObject<GameConfig>(L, 1);
			// The answer comes from the GameConfig instance and is handed back as one Lua boolean.
			bool o = obj.IsNetworkReachability();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L) {
		try {
			// Lua always hands __eq exactly two operands, so this check guards against direct
			// calls with a different count.
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, and nil becomes null. The cast raises
			// InvalidCastException, reported as a Lua error, if the userdata holds something other
			// than a UnityEngine.Object.
			UnityEngine.Object obj = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a destroyed component compares equal to null, and
			// two references to the same object compare equal.
			bool o = obj == arg0;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_debugFlg(IntPtr L) {
		// o is declared outside the try so that the catch block can tell whether self was obtained
		// before the failure.
		object o = null;
		try {
			// ToObject performs no type check and yields null when slot 1 is nil, for example when
			// a script reads the property through a missing object.
			o = ToLua.ToObject(L, 1);
			// A null self makes this cast-and-read throw NullReferenceException. A wrong userdata
			// type throws InvalidCastException. Both end in the catch.
			bool ret = ((GameConfig)o).debugFlg;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			// The object and a fallback message go to the converter, so a failure with no object
			// can be reported as an index-on-nil error naming this property.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index debugFlg on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useLocalAssets(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).useLocalAssets;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLocalAssets on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_usePCAssets(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).usePCAssets;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index usePCAssets on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_languageType(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// languageType is an enum. It is read here as the managed Language value.
			Language ret = ((GameConfig)o).languageType;
			// The overloaded Push sends the enum to Lua in the form the binding uses for Language
			// values, not as a bare number.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index languageType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useChangeSize(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).useChangeSize;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useChangeSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useChangeName(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).useChangeName;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useChangeName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useXXtea(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).useXXtea;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useXXtea on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_xxTeaKeyStr(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// String properties are pushed as Lua strings, so a script receives a copy of the text
			// rather than a managed reference.
			string ret = ((GameConfig)o).xxTeaKeyStr;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xxTeaKeyStr on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isMaJiaBao(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).isMaJiaBao;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isMaJiaBao on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isChangeBundlePathAndName(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).isChangeBundlePathAndName;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isChangeBundlePathAndName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isRandomBundelFilePathAndName(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).isRandomBundelFilePathAndName;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isRandomBundelFilePathAndName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isLoadAppBreakUpk(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).isLoadAppBreakUpk;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoadAppBreakUpk on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_checkXXKey(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).checkXXKey;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkXXKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isNeedSubmitXX(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).isNeedSubmitXX;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNeedSubmitXX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useDB(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).useDB;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useDB on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isCkStatus(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).isCkStatus;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCkStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_uiSize(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// Vector2 is a struct, so the value read here is pushed as a separate Lua value.
			// Changing its components in Lua does not alter uiSize; the script must assign it
			// back.
			UnityEngine.Vector2 ret = ((GameConfig)o).uiSize;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_frameRate(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// Integer fields such as frameRate, csVersion, maxPlayerCount, gameID,
			// platformTagValue and platformId are pushed with lua_pushinteger, so they arrive in
			// Lua as whole numbers.
			int ret = ((GameConfig)o).frameRate;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frameRate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_csVersion(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			int ret = ((GameConfig)o).csVersion;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index csVersion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cameraLensRotation(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// Float fields are pushed with lua_pushnumber. The float widens to a Lua double, so a
			// stored 0.1f shows up in Lua with float rounding, as a value slightly different from
			// 0.1.
			float ret = ((GameConfig)o).cameraLensRotation;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraLensRotation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cameraAngle(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			float ret = ((GameConfig)o).cameraAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cameraOffsetY(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			float ret = ((GameConfig)o).cameraOffsetY;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraOffsetY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cameraDistance(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			float ret = ((GameConfig)o).cameraDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maxPlayerCount(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			int ret = ((GameConfig)o).maxPlayerCount;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxPlayerCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useLight(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).useLight;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_logLevel(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// logLevel's type is the nested LogLevel enum of Logger and is pushed through the same
			// enum path as languageType.
			Logger.LogLevel ret = ((GameConfig)o).logLevel;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index logLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useLog(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).useLog;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLog on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LanguageStrList(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// The getter pushes the List object itself, not a Lua table of its strings.
			System.Collections.Generic.List<string> ret = ((GameConfig)o).LanguageStrList;
			// PushSealed pushes the list as userdata of its exact type, which suits a type with no
			// subclasses to look up.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LanguageStrList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useSdkToken(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).useSdkToken;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useSdkToken on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_autoLogin(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).autoLogin;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoLogin on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_printUseAssets(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).printUseAssets;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index printUseAssets on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_gameID(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			int ret = ((GameConfig)o).gameID;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_languageConfig(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// LanguageConfigs is handed to Lua through the general Push overload.
			LanguageConfigs ret = ((GameConfig)o).languageConfig;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index languageConfig on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_serverGivedHost(IntPtr L) {
		try {
			// The static field is read directly, so every script sees the same value no matter
			// which reference it reads through.
			LuaDLL.lua_pushstring(L, GameConfig.serverGivedHost);
			return 1;
		}
		catch(Exception e) {
			// The plain converter is used because there is no object whose absence could explain a
			// failure.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_checkHostUrl(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).checkHostUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkHostUrl on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_clientSecret(IntPtr L) {
		try {
			// Read from the class, not from an instance, so it works before any GameConfig object
			// is reachable.
			LuaDLL.lua_pushstring(L, GameConfig.clientSecret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_serverSecret(IntPtr L) {
		try {
			LuaDLL.lua_pushstring(L, GameConfig.serverSecret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useLocalLua(IntPtr L) {
		try {
			// useLocalLua is a static bool pushed straight from the class.
			LuaDLL.lua_pushboolean(L, GameConfig.useLocalLua);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_platformTag(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// platformTag is a PlatformDataEnum value and travels through the enum Push path.
			// platformTagValue and key_platformTag are separate fields with their own accessors.
			PlatformDataEnum ret = ((GameConfig)o).platformTag;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformTag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_platformTagValue(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			int ret = ((GameConfig)o).platformTagValue;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformTagValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_key_platformTag(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).key_platformTag;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index key_platformTag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_installBuildTime(IntPtr L) {
		try {
			// installBuildTime is static and can be read from the class table without an instance.
			LuaDLL.lua_pushstring(L, GameConfig.installBuildTime);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_webUrl(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).webUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index webUrl on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_loginUrl(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).loginUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loginUrl on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_serverlistUrl(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).serverlistUrl;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index serverlistUrl on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_loadBgName(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).loadBgName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadBgName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_loginBgName(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).loginBgName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loginBgName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_platformId(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			int ret = ((GameConfig)o).platformId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_cachePath(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).cachePath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cachePath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_localAssetsPath(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).localAssetsPath;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localAssetsPath on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_strPlatformId(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).strPlatformId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index strPlatformId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_platformData(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			// platformData is a reference-typed field. It is also one of only two names in the
			// read-mostly block near the end of Register that accept assignment.
			PlatformData ret = ((GameConfig)o).platformData;
			// PushObject is used here instead of a typed Push overload, so the value goes to Lua
			// as an object reference.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformData on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_host(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			string ret = ((GameConfig)o).host;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index host on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_useSdk(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			bool ret = ((GameConfig)o).useSdk;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useSdk on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L) {
		try {
			// Pushes the static instance through the Push overload for its type, with no self
			// argument involved.
			ToLua.Push(L, GameConfig.instance);
			return 1;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_debugFlg(IntPtr L) {
		object o = null;
		try {
			// Self is fetched first, so if the value check below fails, o is already set and the
			// error reports the bad argument rather than a nil index.
			o = ToLua.ToObject(L, 1);
			// The cast succeeds for null, so a nil self is only noticed at the assignment, which
			// throws NullReferenceException into the catch.
			GameConfig obj = (GameConfig)o;
			// A strict boolean check, so assigning nil or a number to a flag is rejected instead
			// of being coerced.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.debugFlg = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index debugFlg on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useLocalAssets(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useLocalAssets = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLocalAssets on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_usePCAssets(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.usePCAssets = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index usePCAssets on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_languageType(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// The value must already be a Language enum object on the Lua side. The checked object
			// is unboxed by the cast, and a bare number fails the type check.
			Language arg0 = (Language)ToLua.CheckObject(L, 2, typeof(Language));
			obj.languageType = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index languageType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useChangeSize(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useChangeSize = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useChangeSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useChangeName(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useChangeName = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useChangeName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useXXtea(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useXXtea = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useXXtea on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_xxTeaKeyStr(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// The key string is taken from slot 2 and stored as-is. No length or format is checked
			// here.
			string arg0 = ToLua.CheckString(L, 2);
			obj.xxTeaKeyStr = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index xxTeaKeyStr on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isMaJiaBao(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isMaJiaBao = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isMaJiaBao on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isChangeBundlePathAndName(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isChangeBundlePathAndName = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isChangeBundlePathAndName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isRandomBundelFilePathAndName(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isRandomBundelFilePathAndName = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isRandomBundelFilePathAndName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isLoadAppBreakUpk(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isLoadAppBreakUpk = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isLoadAppBreakUpk on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_checkXXKey(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.checkXXKey = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkXXKey on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isNeedSubmitXX(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isNeedSubmitXX = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isNeedSubmitXX on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useDB(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useDB = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useDB on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isCkStatus(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isCkStatus = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isCkStatus on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_uiSize(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// ToVector2 reads slot 2 as a Vector2, and the struct is stored by value into uiSize.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.uiSize = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index uiSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_frameRate(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// The assigned number is truncated to an int, so frameRate = 29.97 stores 29.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.frameRate = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index frameRate on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_csVersion(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// csVersion takes the same integer truncation as frameRate.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.csVersion = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index csVersion on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cameraLensRotation(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// The Lua double is narrowed to float, so a value such as 45.123456789 keeps only
			// about seven significant digits in cameraLensRotation.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cameraLensRotation = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraLensRotation on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cameraAngle(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cameraAngle = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cameraOffsetY(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cameraOffsetY = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraOffsetY on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_cameraDistance(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.cameraDistance = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index cameraDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maxPlayerCount(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// maxPlayerCount accepts any number and truncates it. No lower or upper bound is
			// applied here, so 0 or a negative value is stored unchanged.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.maxPlayerCount = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index maxPlayerCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useLight(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useLight = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLight on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_logLevel(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Slot 2 must be a LogLevel enum value. Scripts holding a plain integer level can use
			// the SetLogLevel method instead.
			Logger.LogLevel arg0 = (Logger.LogLevel)ToLua.CheckObject(L, 2, typeof(Logger.LogLevel));
			obj.logLevel = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index logLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useLog(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useLog = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useLog on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LanguageStrList(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Slot 2 must already be a managed List<string>. A Lua table of strings is not
			// accepted by this check.
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<string>));
			obj.LanguageStrList = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LanguageStrList on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useSdkToken(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.useSdkToken = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index useSdkToken on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_autoLogin(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.autoLogin = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index autoLogin on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_printUseAssets(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.printUseAssets = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index printUseAssets on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_gameID(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// gameID is truncated like the other integer setters, so 12.0 and 12.9 both store 12.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.gameID = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_languageConfig(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// The generic CheckObject requires LanguageConfigs in slot 2 and raises a Lua error
			// for any other type.
			LanguageConfigs arg0 = (LanguageConfigs)ToLua.CheckObject<LanguageConfigs>(L, 2);
			obj.languageConfig = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index languageConfig on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_serverGivedHost(IntPtr L) {
		try {
			// The string check happens before the assignment, so a rejected value leaves the
			// previous host unchanged.
			GameConfig.serverGivedHost = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_checkHostUrl(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.checkHostUrl = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index checkHostUrl on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_clientSecret(IntPtr L) {
		try {
			// Replaces the shared static value. Every later read through any reference sees the
			// new string.
			GameConfig.clientSecret = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_serverSecret(IntPtr L) {
		try {
			GameConfig.serverSecret = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_useLocalLua(IntPtr L) {
		try {
			// The strict boolean check applies here too, and the result goes directly into the
			// static field.
			GameConfig.useLocalLua = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_platformTag(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Slot 2 must be a PlatformDataEnum object. platformTagValue is assigned through its
			// own setter, so setting one of them does not update the other in this binding.
			PlatformDataEnum arg0 = (PlatformDataEnum)ToLua.CheckObject(L, 2, typeof(PlatformDataEnum));
			obj.platformTag = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformTag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_platformTagValue(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// platformTagValue is a separate integer field, truncated like the other integer
			// setters.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.platformTagValue = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformTagValue on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_key_platformTag(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.key_platformTag = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index key_platformTag on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_installBuildTime(IntPtr L) {
		try {
			// Overwrites the static installBuildTime string with whatever text is passed. No
			// format check is made here.
			GameConfig.installBuildTime = ToLua.CheckString(L, 2);
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_platformData(IntPtr L) {
		object o = null;
		try {
			o = ToLua.ToObject(L, 1);
			GameConfig obj = (GameConfig)o;
			// Slot 2 must hold a PlatformData object. This is the only assignable property among
			// the names registered after the first null-setter entry.
			PlatformData arg0 = (PlatformData)ToLua.CheckObject<PlatformData>(L, 2);
			obj.platformData = arg0;
			return 0;
		}
		catch(Exception e) {
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index platformData on a nil value");
		}
	}
}
