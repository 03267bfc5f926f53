/// <summary>
/// Exposes PlatformData to Lua scripts through the ToLua binding layer. Register declares the class
/// and adds a zero-argument constructor named New, a __tostring hook, and a getter and setter for
/// each field. As a result, Lua reads and writes such as data.webUrl or data.useSdk = true reach
/// the C# object. Instance accessors read the receiver from Lua stack slot 1, and setters also read
/// the new value from slot 2, converting it by field type. Getters push one value and return 1,
/// setters return 0, and any C# exception is caught and turned into a Lua error. urlOrIpKey is
/// static, so its accessors never read a receiver.
/// </summary>
public class PlatformDataWrap
{
	/// <summary>
	/// Must run against a LuaState before any script touches PlatformData. Every registration
	/// inside is scoped to this class by the BeginClass and EndClass calls that bracket it.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Opens the class entry for PlatformData with System.Object as its base. The RegFunction
		// and RegVar calls that follow attach to it until EndClass.
		L.BeginClass(typeof(PlatformData), typeof(System.Object), null);
		// Scripts construct instances by calling PlatformData.New(). Whether it is called with a
		// dot or a colon changes the argument count that _CreatePlatformData checks.
		L.RegFunction("New", _CreatePlatformData);
		// tostring(obj) in Lua is routed to ToLua's shared op_ToString handler, not to a callback
		// defined in this wrapper.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar binds a Lua field name to a getter and setter pair. The string is the name
		// scripts see, so editing it changes the script-facing name regardless of the C# member it
		// maps to.
		L.RegVar("id", get_id, set_id);
		L.RegVar("platformId", get_platformId, set_platformId);
		L.RegVar("versionType", get_versionType, set_versionType);
		L.RegVar("language", get_language, set_language);
		// _host and host are registered as two separate fields with their own accessors. Nothing
		// in this wrapper links their values.
		L.RegVar("_host", get__host, set__host);
		L.RegVar("webUrl", get_webUrl, set_webUrl);
		L.RegVar("versionUrl", get_versionUrl, set_versionUrl);
		L.RegVar("appConfigUrl", get_appConfigUrl, set_appConfigUrl);
		L.RegVar("errorLogUrl", get_errorLogUrl, set_errorLogUrl);
		L.RegVar("channelId", get_channelId, set_channelId);
		L.RegVar("productName", get_productName, set_productName);
		L.RegVar("apkName", get_apkName, set_apkName);
		L.RegVar("bundleIdentifier", get_bundleIdentifier, set_bundleIdentifier);
		L.RegVar("webUrlSuffix", get_webUrlSuffix, set_webUrlSuffix);
		L.RegVar("useSdk", get_useSdk, set_useSdk);
		L.RegVar("preloadAppSplit", get_preloadAppSplit, set_preloadAppSplit);
		L.RegVar("useVoice", get_useVoice, set_useVoice);
		L.RegVar("appFileName", get_appFileName, set_appFileName);
		L.RegVar("appFileBreakName", get_appFileBreakName, set_appFileBreakName);
		L.RegVar("appFileAsyncName", get_appFileAsyncName, set_appFileAsyncName);
		L.RegVar("iconPath", get_iconPath, set_iconPath);
		L.RegVar("splashPath", get_splashPath, set_splashPath);
		L.RegVar("xcodeSign", get_xcodeSign, set_xcodeSign);
		L.RegVar("useDB", get_useDB, set_useDB);
		// resPackageCompressMode, upkCompressMode and appSpliteCompressMode are strings on the C#
		// side, so scripts exchange them as plain text and no enum check happens in this wrapper.
		L.RegVar("resPackageCompressMode", get_resPackageCompressMode, set_resPackageCompressMode);
		L.RegVar("loadBgName", get_loadBgName, set_loadBgName);
		L.RegVar("loginBgName", get_loginBgName, set_loginBgName);
		L.RegVar("pluginsPath", get_pluginsPath, set_pluginsPath);
		L.RegVar("GVoiceUrl", get_GVoiceUrl, set_GVoiceUrl);
		L.RegVar("gameUrl", get_gameUrl, set_gameUrl);
		L.RegVar("appPreFileName", get_appPreFileName, set_appPreFileName);
		L.RegVar("streamingAssetsFileName", get_streamingAssetsFileName, set_streamingAssetsFileName);
		L.RegVar("upkCompressMode", get_upkCompressMode, set_upkCompressMode);
		L.RegVar("appSpliteCompressMode", get_appSpliteCompressMode, set_appSpliteCompressMode);
		// urlOrIpKey maps to a static member. Its accessors read and write one value shared by
		// every PlatformData instance, whichever object the script indexes.
		L.RegVar("urlOrIpKey", get_urlOrIpKey, set_urlOrIpKey);
		L.RegVar("host", get_host, set_host);
		// Closes the class opened by BeginClass. It must come after every registration above, or
		// later registrations would not belong to PlatformData.
		L.EndClass();
	}

	/// <summary>
	/// Marks the static method as a callback that native Lua invokes through the LuaCSFunction
	/// delegate type, which Mono and IL2CPP ahead-of-time builds need for reverse calls. Every
	/// callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatePlatformData(System.IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments. PlatformData.New() passes 0, while
			// PlatformData:New() passes the class table itself and yields 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only the zero-argument form constructs. There is no overload taking field values, so
			// fields are set one by one afterwards through the setters below.
			if (count == 0)
			{
				PlatformData obj = new PlatformData();
				// PushObject puts the new instance on the stack as a Lua value. Returning 1 tells
				// Lua one result is waiting.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any nonzero argument count raises a Lua error with this message, and nothing is
				// constructed.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: PlatformData.New");
			}
		}
		catch(System.Exception e)
		{
			// A C# exception thrown while constructing or pushing is converted into a Lua error
			// here, so it is reported to the script instead of escaping through the native call.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_id(System.IntPtr L)
	{
		// Declared before the try so the catch block can pass it on. If slot 1 held nil or the
		// conversion threw, o is still null when the catch runs.
		object o = null;

		try
		{
			// Slot 1 holds the object the script indexed, for example data in data.id.
			o = LuaInterface.ToLua.ToObject(L, 1);
			// A receiver of another type fails at the cast. A null o passes the cast and then
			// throws at the field read, and both end in the catch below.
			PlatformDataEnum ret = ((PlatformData)o).id;
			// Enum fields go through the general ToLua.Push. The string, integer and boolean
			// fields below use the raw LuaDLL push calls instead.
			LuaInterface.ToLua.Push(L, ret);
			// Returning 1 tells Lua that exactly one value, the field, is the result of the index
			// expression.
			return 1;
		}
		catch (System.Exception e)
		{
			// Pairs the receiver, null when slot 1 held nil, with a message naming the field, so
			// the Lua error identifies which access failed.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_platformId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Same read-and-push steps as id. Only the field and its enum type PlatformId differ.
			PlatformId ret = ((PlatformData)o).platformId;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index platformId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_versionType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// VersionType is also an enum, so like id and platformId it goes through ToLua.Push
			// rather than a typed LuaDLL call.
			VersionType ret = ((PlatformData)o).versionType;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index versionType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_language(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// language follows the same enum path, so the script receives whatever representation
			// ToLua.Push produces for Language values.
			Language ret = ((PlatformData)o).language;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index language on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__host(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Reads _host, not host. get_host near the end of the class reads the other field.
			string ret = ((PlatformData)o)._host;
			// lua_pushstring hands Lua its own string value. Reassigning the C# field later does
			// not change a string the script already holds.
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _host on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_webUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).webUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index webUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_versionUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).versionUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index versionUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appConfigUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).appConfigUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appConfigUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_errorLogUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Every string getter in this class uses these same steps. Only the field named on the
			// read differs.
			string ret = ((PlatformData)o).errorLogUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index errorLogUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_channelId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			int ret = ((PlatformData)o).channelId;
			// channelId is a C# int pushed with lua_pushinteger, so scripts receive a whole number
			// rather than a float.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index channelId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_productName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).productName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index productName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_apkName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).apkName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index apkName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_bundleIdentifier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).bundleIdentifier;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bundleIdentifier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_webUrlSuffix(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).webUrlSuffix;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index webUrlSuffix on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useSdk(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((PlatformData)o).useSdk;
			// Pushed as a Lua boolean, not a number. This matters because Lua treats 0 as true, so
			// a 0/1 encoding would make if data.useSdk always pass.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useSdk on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_preloadAppSplit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// preloadAppSplit uses the same boolean push as useSdk, so Lua conditions on it see a
			// real true or false.
			bool ret = ((PlatformData)o).preloadAppSplit;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index preloadAppSplit on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useVoice(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			bool ret = ((PlatformData)o).useVoice;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useVoice on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appFileName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).appFileName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appFileName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appFileBreakName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).appFileBreakName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appFileBreakName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appFileAsyncName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).appFileAsyncName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appFileAsyncName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_iconPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).iconPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index iconPath on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_splashPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).splashPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index splashPath on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_xcodeSign(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).xcodeSign;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index xcodeSign on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_useDB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// useDB is the last of the four boolean fields, and like the others it is pushed with
			// lua_pushboolean.
			bool ret = ((PlatformData)o).useDB;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useDB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_resPackageCompressMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// The compression mode is returned exactly as stored. No mapping from string to mode
			// value happens here.
			string ret = ((PlatformData)o).resPackageCompressMode;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index resPackageCompressMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_loadBgName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).loadBgName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loadBgName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_loginBgName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).loginBgName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loginBgName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_pluginsPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).pluginsPath;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pluginsPath on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_GVoiceUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).GVoiceUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GVoiceUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).gameUrl;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appPreFileName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).appPreFileName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appPreFileName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_streamingAssetsFileName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).streamingAssetsFileName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index streamingAssetsFileName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_upkCompressMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).upkCompressMode;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index upkCompressMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_appSpliteCompressMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			string ret = ((PlatformData)o).appSpliteCompressMode;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appSpliteCompressMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_urlOrIpKey(System.IntPtr L)
	{
		try
		{
			// No receiver is read. The static value is pushed directly, so data.urlOrIpKey gives
			// the same result for every instance.
			LuaInterface.LuaDLL.lua_pushstring(L, PlatformData.urlOrIpKey);
			return 1;
		}
		catch (System.Exception e)
		{
			// Uses the two-argument exception form because there is no receiver, and no nil-index
			// message, to report.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_host(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// host is read separately from _host at the top of the getters. Reading one never
			// reflects a write to the other through this wrapper.
			string ret = ((PlatformData)o).host;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index host on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_id(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Lua calls a setter with the receiver in slot 1 and the assigned value in slot 2. For
			// example, data.id = v puts data at 1 and v at 2.
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			// CheckObject checks slot 2 against PlatformDataEnum before the cast, so a value of
			// another type raises here instead of reaching the field.
			PlatformDataEnum arg0 = (PlatformDataEnum)LuaInterface.ToLua.CheckObject(L, 2, typeof(PlatformDataEnum));
			// The field is written only after both slots have been read and converted, so a failed
			// check leaves the old value in place.
			obj.id = arg0;
			// A setter pushes nothing, hence returns 0.
			return 0;
		}
		catch (System.Exception e)
		{
			// Same error path as the getters. A nil receiver reaches here with o still null.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index id on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_platformId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			// Enum setters all follow this pattern: CheckObject at slot 2 with the enum type, then
			// an explicit cast.
			PlatformId arg0 = (PlatformId)LuaInterface.ToLua.CheckObject(L, 2, typeof(PlatformId));
			obj.platformId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index platformId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_versionType(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			// VersionType goes through the same type check, so a plain number from Lua only
			// reaches the field if CheckObject accepts it for this enum type.
			VersionType arg0 = (VersionType)LuaInterface.ToLua.CheckObject(L, 2, typeof(VersionType));
			obj.versionType = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index versionType on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_language(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			// Language is assigned only after CheckObject has validated slot 2.
			Language arg0 = (Language)LuaInterface.ToLua.CheckObject(L, 2, typeof(Language));
			obj.language = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index language on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__host(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			// CheckString converts slot 2 to a C# string. When the value fails its check, it
			// raises through the catch below.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj._host = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index _host on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_webUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// String setters replace the whole value. There is no trimming or URL normalisation in
			// this wrapper.
			obj.webUrl = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index webUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_versionUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.versionUrl = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index versionUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_appConfigUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.appConfigUrl = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appConfigUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_errorLogUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.errorLogUrl = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index errorLogUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_channelId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			// luaL_checknumber returns a double, and the int cast truncates toward zero. For
			// example, data.channelId = 3.9 stores 3, and -3.9 stores -3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.channelId = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index channelId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_productName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.productName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index productName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_apkName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.apkName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index apkName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_bundleIdentifier(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.bundleIdentifier = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bundleIdentifier on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_webUrlSuffix(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.webUrlSuffix = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index webUrlSuffix on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_useSdk(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			// luaL_checkboolean reads slot 2 as a C# bool after checking the argument. The
			// conversion is not based on Lua truthiness of arbitrary values.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.useSdk = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useSdk on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_preloadAppSplit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			// Same boolean conversion as useSdk. The field changes only if the check on slot 2
			// succeeds.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.preloadAppSplit = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index preloadAppSplit on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_useVoice(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.useVoice = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useVoice on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_appFileName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.appFileName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appFileName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_appFileBreakName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.appFileBreakName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appFileBreakName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_appFileAsyncName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.appFileAsyncName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appFileAsyncName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_iconPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.iconPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index iconPath on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_splashPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.splashPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index splashPath on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_xcodeSign(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.xcodeSign = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index xcodeSign on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_useDB(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// useDB is written through the same checked boolean read as the other flags.
			obj.useDB = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index useDB on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_resPackageCompressMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Any string passing CheckString is stored. This wrapper does not restrict compression
			// modes to a known set.
			obj.resPackageCompressMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index resPackageCompressMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_loadBgName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.loadBgName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loadBgName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_loginBgName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.loginBgName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index loginBgName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_pluginsPath(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.pluginsPath = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index pluginsPath on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_GVoiceUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Stored as given. Any URL validation would have to happen wherever the value is used.
			obj.GVoiceUrl = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GVoiceUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_gameUrl(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.gameUrl = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index gameUrl on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_appPreFileName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.appPreFileName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appPreFileName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_streamingAssetsFileName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.streamingAssetsFileName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index streamingAssetsFileName on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_upkCompressMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Like resPackageCompressMode, this mode is free text at the binding level.
			obj.upkCompressMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index upkCompressMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_appSpliteCompressMode(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.appSpliteCompressMode = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index appSpliteCompressMode on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_urlOrIpKey(System.IntPtr L)
	{
		try
		{
			// Slot 1 still holds the object the assignment went through but is never read. Only
			// slot 2 is used, and the new value applies to every instance.
			PlatformData.urlOrIpKey = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			// Uses the two-argument form, since there is no receiver whose nil-ness could explain
			// the failure.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_host(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			PlatformData obj = (PlatformData)o;
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Writes host only. _host keeps its value and has its own setter earlier in the class.
			obj.host = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// Last accessor registered. Its error path matches the other instance setters,
			// reporting a nil receiver with the field name.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index host on a nil value");
		}
	}
}
