/// <summary>
/// Exposes the static members of AssetConst to Lua through the LuaInterface binding layer. Register
/// must run against a LuaState before any script can use the AssetConst table. It opens a class
/// table, binds method names to the static callbacks below, stores literal numeric constants, and
/// pairs variable names with a getter and, for writable ones, a setter. Each callback reads its
/// arguments from the Lua stack, checks their count and type, and forwards to the AssetConst member
/// of the same name. It then pushes any result and returns how many values it pushed. C# exceptions
/// are caught in each callback and handed back to Lua as errors through toluaL_exception.
/// </summary>
public class AssetConstWrap
{
	/// <summary>
	/// Every name below lands in the class table that BeginClass opens and EndClass closes, so new
	/// entries must stay between those two calls. The Lua side only sees AssetConst once this
	/// method has run on the LuaState in use.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// AssetConst is registered with System.Object as its base type and a null third argument.
		// Functions, constants and variables registered after this call attach to AssetConst until
		// EndClass.
		L.BeginClass(typeof(AssetConst), typeof(System.Object), null);
		// Each RegFunction pairs a Lua-visible name with a static callback of this class. For
		// these entries the Lua name and the callback name are spelled the same, so renaming
		// either one also means updating the scripts that call it.
		L.RegFunction("GetAppSpliteUpkPath", new LuaInterface.LuaCSFunction(GetAppSpliteUpkPath));
		L.RegFunction("GetAppFiles", new LuaInterface.LuaCSFunction(GetAppFiles));
		L.RegFunction("IsAppSources", new LuaInterface.LuaCSFunction(IsAppSources));
		L.RegFunction("GetAssetDir", new LuaInterface.LuaCSFunction(GetAssetDir));
		L.RegFunction("GetAssetType", new LuaInterface.LuaCSFunction(GetAssetType));
		// The Lua name keeps its lowercase first letter. Scripts must call isTextAsset exactly,
		// because Lua table lookups are case-sensitive.
		L.RegFunction("isTextAsset", new LuaInterface.LuaCSFunction(isTextAsset));
		L.RegFunction("GetAllType", new LuaInterface.LuaCSFunction(GetAllType));
		L.RegFunction("GetPreloadType", new LuaInterface.LuaCSFunction(GetPreloadType));
		L.RegFunction("CanUnLoadAsset", new LuaInterface.LuaCSFunction(CanUnLoadAsset));
		L.RegFunction("NeedBundle", new LuaInterface.LuaCSFunction(NeedBundle));
		// Only one callback is bound under InResoures. That callback itself chooses between the
		// AssetType and string overloads at call time.
		L.RegFunction("InResoures", new LuaInterface.LuaCSFunction(InResoures));
		L.RegFunction("IsPackBundle", new LuaInterface.LuaCSFunction(IsPackBundle));
		L.RegFunction("HasReferBundle", new LuaInterface.LuaCSFunction(HasReferBundle));
		L.RegFunction("GetComUI", new LuaInterface.LuaCSFunction(GetComUI));
		L.RegFunction("GetComOutUI", new LuaInterface.LuaCSFunction(GetComOutUI));
		L.RegFunction("GetSceneGroup", new LuaInterface.LuaCSFunction(GetSceneGroup));
		L.RegFunction("GetSceneCom", new LuaInterface.LuaCSFunction(GetSceneCom));
		// SetComFileList/GetComFileList and SetUpdate/GetUpdate pair a List<string> taker with a
		// string taker. Scripts pass C# list objects to the Set functions, not Lua tables.
		L.RegFunction("SetComFileList", new LuaInterface.LuaCSFunction(SetComFileList));
		L.RegFunction("GetComFileList", new LuaInterface.LuaCSFunction(GetComFileList));
		L.RegFunction("SetCurrentNumber", new LuaInterface.LuaCSFunction(SetCurrentNumber));
		L.RegFunction("GetCurrentNumber", new LuaInterface.LuaCSFunction(GetCurrentNumber));
		L.RegFunction("GetCurrentAppNumer", new LuaInterface.LuaCSFunction(GetCurrentAppNumer));
		L.RegFunction("SetUpdate", new LuaInterface.LuaCSFunction(SetUpdate));
		L.RegFunction("GetUpdate", new LuaInterface.LuaCSFunction(GetUpdate));
		// DicToVer, VerToDic, DicToVerShortString and ListShortToString convert between C#
		// collections and strings. Their collection arguments must be the exact generic types the
		// callbacks check for.
		L.RegFunction("DicToVer", new LuaInterface.LuaCSFunction(DicToVer));
		L.RegFunction("VerToDic", new LuaInterface.LuaCSFunction(VerToDic));
		L.RegFunction("DicToVerShortString", new LuaInterface.LuaCSFunction(DicToVerShortString));
		L.RegFunction("ListShortToString", new LuaInterface.LuaCSFunction(ListShortToString));
		L.RegFunction("InitWordList", new LuaInterface.LuaCSFunction(InitWordList));
		L.RegFunction("GetOneWord", new LuaInterface.LuaCSFunction(GetOneWord));
		// GetRandomWordName and the four name functions after it accept zero or one argument.
		// Their callbacks substitute -1 when Lua passes nothing.
		L.RegFunction("GetRandomWordName", new LuaInterface.LuaCSFunction(GetRandomWordName));
		L.RegFunction("GetClassName", new LuaInterface.LuaCSFunction(GetClassName));
		L.RegFunction("GetMethodName", new LuaInterface.LuaCSFunction(GetMethodName));
		L.RegFunction("GetVarName", new LuaInterface.LuaCSFunction(GetVarName));
		L.RegFunction("GetFileFoldName", new LuaInterface.LuaCSFunction(GetFileFoldName));
		// The Break and Async entries each form a set of three. Each set has a boolean check, a
		// string[] getter and a List<string> getter, and all three take one string.
		L.RegFunction("CheckIsHaveAppFilesBreak", new LuaInterface.LuaCSFunction(CheckIsHaveAppFilesBreak));
		L.RegFunction("GetAppBreakFiles", new LuaInterface.LuaCSFunction(GetAppBreakFiles));
		L.RegFunction("GetAppBreakFilesList", new LuaInterface.LuaCSFunction(GetAppBreakFilesList));
		L.RegFunction("CheckIsHaveAppFilesAsync", new LuaInterface.LuaCSFunction(CheckIsHaveAppFilesAsync));
		L.RegFunction("GetAppAsyncFiles", new LuaInterface.LuaCSFunction(GetAppAsyncFiles));
		L.RegFunction("GetAppAsyncFilesList", new LuaInterface.LuaCSFunction(GetAppAsyncFilesList));
		// Scripts create instances with AssetConst.New(), which is bound to _CreateAssetConst. The
		// Lua name and the callback name differ here, unlike the entries above.
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateAssetConst));
		// tostring() on an AssetConst object in Lua goes through the shared op_ToString helper
		// instead of a callback in this class.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegConstant stores the literal number given, so Lua sees 0 and 1 as numbers, not
		// booleans. Scripts compare against BOOL_FALSE or BOOL_TRUE numerically, and a plain
		// if-test on either one is true, since Lua treats 0 as true.
		L.RegConstant("BOOL_FALSE", 0);
		L.RegConstant("BOOL_TRUE", 1);
		// A RegVar with a null setter gives Lua read access only. Each read runs the getter, which
		// fetches the AssetConst value at that moment rather than a value captured during
		// Register.
		L.RegVar("dataPath", new LuaInterface.LuaCSFunction(get_dataPath), null);
		L.RegVar("PLATFROM_DIR", new LuaInterface.LuaCSFunction(get_PLATFROM_DIR), null);
		L.RegVar("RES_DIR", new LuaInterface.LuaCSFunction(get_RES_DIR), null);
		L.RegVar("assetsBundle_Dir", new LuaInterface.LuaCSFunction(get_assetsBundle_Dir), null);
		L.RegVar("ABSOLUTE_LOCAL_FILE", new LuaInterface.LuaCSFunction(get_ABSOLUTE_LOCAL_FILE), null);
		// Entries with both a getter and a setter can be assigned from Lua. The assignment runs
		// the set_ callback, which writes the static AssetConst field, so later reads from C# and
		// from Lua both see the new value.
		L.RegVar("localCacheURI", new LuaInterface.LuaCSFunction(get_localCacheURI), new LuaInterface.LuaCSFunction(set_localCacheURI));
		L.RegVar("www_localCacheURI", new LuaInterface.LuaCSFunction(get_www_localCacheURI), new LuaInterface.LuaCSFunction(set_www_localCacheURI));
		L.RegVar("localStreamURI", new LuaInterface.LuaCSFunction(get_localStreamURI), new LuaInterface.LuaCSFunction(set_localStreamURI));
		L.RegVar("www_localStreamURI", new LuaInterface.LuaCSFunction(get_www_localStreamURI), new LuaInterface.LuaCSFunction(set_www_localStreamURI));
		L.RegVar("procedureExtension", new LuaInterface.LuaCSFunction(get_procedureExtension), new LuaInterface.LuaCSFunction(set_procedureExtension));
		L.RegVar("AbsolutePathPrefix", new LuaInterface.LuaCSFunction(get_AbsolutePathPrefix), null);
		// Because these are literals, Lua always reads 1 for newVersionOnly and 0 for
		// asyncAllBundle. This holds whatever state AssetConst holds later.
		L.RegConstant("newVersionOnly", 1);
		L.RegConstant("asyncAllBundle", 0);
		L.RegVar("BUNDLEED", new LuaInterface.LuaCSFunction(get_BUNDLEED), null);
		// bundleDir is writable from Lua with a string. The constants bundlesLua (1) and
		// bundlesFont (0) that follow are fixed numbers.
		L.RegVar("bundleDir", new LuaInterface.LuaCSFunction(get_bundleDir), new LuaInterface.LuaCSFunction(set_bundleDir));
		L.RegConstant("bundlesLua", 1);
		L.RegConstant("bundlesFont", 0);
		// The appFiles_split names and the config and file-list names down to APP_STREAM_FILES are
		// read-only from Lua. They have no setters here.
		L.RegVar("appFiles_split", new LuaInterface.LuaCSFunction(get_appFiles_split), null);
		L.RegVar("appFiles_split_aab", new LuaInterface.LuaCSFunction(get_appFiles_split_aab), null);
		L.RegVar("appFiles_splitMaJia", new LuaInterface.LuaCSFunction(get_appFiles_splitMaJia), null);
		L.RegVar("_txt", new LuaInterface.LuaCSFunction(get__txt), null);
		L.RegVar("PRE_CONFIG", new LuaInterface.LuaCSFunction(get_PRE_CONFIG), null);
		L.RegVar("PRE_CONFIGVERLOAD", new LuaInterface.LuaCSFunction(get_PRE_CONFIGVERLOAD), null);
		L.RegVar("UPDATE_VERSION", new LuaInterface.LuaCSFunction(get_UPDATE_VERSION), null);
		L.RegVar("PRELOAD_FILES", new LuaInterface.LuaCSFunction(get_PRELOAD_FILES), null);
		L.RegVar("VERSION_FILES", new LuaInterface.LuaCSFunction(get_VERSION_FILES), null);
		L.RegVar("PRELOAD_ASSETS", new LuaInterface.LuaCSFunction(get_PRELOAD_ASSETS), null);
		L.RegVar("CRC_FILES", new LuaInterface.LuaCSFunction(get_CRC_FILES), null);
		L.RegVar("SPILT_LEVEL_RESOURCE", new LuaInterface.LuaCSFunction(get_SPILT_LEVEL_RESOURCE), null);
		L.RegVar("file_name_versionFileURL", new LuaInterface.LuaCSFunction(get_file_name_versionFileURL), null);
		L.RegVar("file_name_sourcesUpdateURL", new LuaInterface.LuaCSFunction(get_file_name_sourcesUpdateURL), null);
		L.RegVar("file_name_initRegistCache", new LuaInterface.LuaCSFunction(get_file_name_initRegistCache), null);
		L.RegVar("file_name_hostURL", new LuaInterface.LuaCSFunction(get_file_name_hostURL), null);
		L.RegVar("file_name_levelasset", new LuaInterface.LuaCSFunction(get_file_name_levelasset), null);
		L.RegVar("APP_URL_CONFIG", new LuaInterface.LuaCSFunction(get_APP_URL_CONFIG), null);
		L.RegVar("APP_STREAM_FILES_MAPPING", new LuaInterface.LuaCSFunction(get_APP_STREAM_FILES_MAPPING), null);
		L.RegVar("APP_STREAM_FILES_DEMAPPING", new LuaInterface.LuaCSFunction(get_APP_STREAM_FILES_DEMAPPING), null);
		L.RegVar("APP_BUNDLE_INFOS", new LuaInterface.LuaCSFunction(get_APP_BUNDLE_INFOS), null);
		L.RegVar("APP_BUILDTIME", new LuaInterface.LuaCSFunction(get_APP_BUILDTIME), null);
		L.RegVar("APP_STREAM_FILES", new LuaInterface.LuaCSFunction(get_APP_STREAM_FILES), null);
		// appSplit, usePCAssets and app_stream_lz4 are set through luaL_checkboolean. Assigning
		// anything other than a Lua boolean raises an error instead of being coerced.
		L.RegVar("appSplit", new LuaInterface.LuaCSFunction(get_appSplit), new LuaInterface.LuaCSFunction(set_appSplit));
		L.RegVar("usePCAssets", new LuaInterface.LuaCSFunction(get_usePCAssets), new LuaInterface.LuaCSFunction(set_usePCAssets));
		L.RegVar("app_stream_lz4", new LuaInterface.LuaCSFunction(get_app_stream_lz4), new LuaInterface.LuaCSFunction(set_app_stream_lz4));
		// app_game_build_config sits among boolean switches but its setter reads a string.
		L.RegVar("app_game_build_config", new LuaInterface.LuaCSFunction(get_app_game_build_config), new LuaInterface.LuaCSFunction(set_app_game_build_config));
		// The compress_mode_ names are read-only. update_upk_compress_mode and
		// app_splite_compress_mode, further down, can also be assigned from Lua.
		L.RegVar("compress_mode_rar", new LuaInterface.LuaCSFunction(get_compress_mode_rar), null);
		L.RegVar("compress_mode_zip", new LuaInterface.LuaCSFunction(get_compress_mode_zip), null);
		L.RegVar("compress_mode_aab", new LuaInterface.LuaCSFunction(get_compress_mode_aab), null);
		L.RegVar("compress_mode_lz4", new LuaInterface.LuaCSFunction(get_compress_mode_lz4), null);
		L.RegVar("compress_mode_LZMA", new LuaInterface.LuaCSFunction(get_compress_mode_LZMA), null);
		// is_use_cdn_in_aab takes a boolean on assignment. key_line_num, next, has only a getter.
		L.RegVar("is_use_cdn_in_aab", new LuaInterface.LuaCSFunction(get_is_use_cdn_in_aab), new LuaInterface.LuaCSFunction(set_is_use_cdn_in_aab));
		L.RegVar("key_line_num", new LuaInterface.LuaCSFunction(get_key_line_num), null);
		// The three key_line_num_ names are the fixed numbers 0, 1 and 2 stored at registration.
		// They are separate from the key_line_num getter above.
		L.RegConstant("key_line_num_common_cdn", 0);
		L.RegConstant("key_line_num_aab", 1);
		L.RegConstant("key_line_num_cdn", 2);
		// The _Majia and MaJia variants are read-only here, like the non-suffixed names they sit
		// beside.
		L.RegVar("PRELOAD_FILES_MaJia", new LuaInterface.LuaCSFunction(get_PRELOAD_FILES_MaJia), null);
		L.RegVar("VERSION_FILES_Majia", new LuaInterface.LuaCSFunction(get_VERSION_FILES_Majia), null);
		L.RegVar("APP_STREAM_FILES_DEMAPPING_Majia", new LuaInterface.LuaCSFunction(get_APP_STREAM_FILES_DEMAPPING_Majia), null);
		L.RegVar("APP_STREAM_FILES_Majia", new LuaInterface.LuaCSFunction(get_APP_STREAM_FILES_Majia), null);
		L.RegVar("PRE_CONFIG_Majia", new LuaInterface.LuaCSFunction(get_PRE_CONFIG_Majia), null);
		// CABPreFix, ReplaceCAB and their 2 forms are read-only. The map file names and flag that
		// follow can be assigned.
		L.RegVar("CABPreFix", new LuaInterface.LuaCSFunction(get_CABPreFix), null);
		L.RegVar("ReplaceCAB", new LuaInterface.LuaCSFunction(get_ReplaceCAB), null);
		L.RegVar("CABPreFix2", new LuaInterface.LuaCSFunction(get_CABPreFix2), null);
		L.RegVar("ReplaceCAB2", new LuaInterface.LuaCSFunction(get_ReplaceCAB2), null);
		// Every entry from ReCabMapFileName through luaCfgPath has a setter, and each of those
		// setters reads its value with CheckString.
		L.RegVar("ReCabMapFileName", new LuaInterface.LuaCSFunction(get_ReCabMapFileName), new LuaInterface.LuaCSFunction(set_ReCabMapFileName));
		L.RegVar("ReCabMapFileName_Majia", new LuaInterface.LuaCSFunction(get_ReCabMapFileName_Majia), new LuaInterface.LuaCSFunction(set_ReCabMapFileName_Majia));
		L.RegVar("ReCabMapFileFlag", new LuaInterface.LuaCSFunction(get_ReCabMapFileFlag), new LuaInterface.LuaCSFunction(set_ReCabMapFileFlag));
		L.RegVar("CCBBKey", new LuaInterface.LuaCSFunction(get_CCBBKey), new LuaInterface.LuaCSFunction(set_CCBBKey));
		L.RegVar("CCBBMapFiel", new LuaInterface.LuaCSFunction(get_CCBBMapFiel), new LuaInterface.LuaCSFunction(set_CCBBMapFiel));
		L.RegVar("CCBBMapFiel_Majia", new LuaInterface.LuaCSFunction(get_CCBBMapFiel_Majia), new LuaInterface.LuaCSFunction(set_CCBBMapFiel_Majia));
		L.RegVar("CCBpKey", new LuaInterface.LuaCSFunction(get_CCBpKey), new LuaInterface.LuaCSFunction(set_CCBpKey));
		L.RegVar("CCBpIVKey", new LuaInterface.LuaCSFunction(get_CCBpIVKey), new LuaInterface.LuaCSFunction(set_CCBpIVKey));
		L.RegVar("CSHXMapFileName", new LuaInterface.LuaCSFunction(get_CSHXMapFileName), new LuaInterface.LuaCSFunction(set_CSHXMapFileName));
		L.RegVar("htpHXMap", new LuaInterface.LuaCSFunction(get_htpHXMap), new LuaInterface.LuaCSFunction(set_htpHXMap));
		L.RegVar("htpHXMap_Majia", new LuaInterface.LuaCSFunction(get_htpHXMap_Majia), new LuaInterface.LuaCSFunction(set_htpHXMap_Majia));
		L.RegVar("dbFilePix", new LuaInterface.LuaCSFunction(get_dbFilePix), new LuaInterface.LuaCSFunction(set_dbFilePix));
		L.RegVar("dbFileName", new LuaInterface.LuaCSFunction(get_dbFileName), new LuaInterface.LuaCSFunction(set_dbFileName));
		L.RegVar("srcDBFileName", new LuaInterface.LuaCSFunction(get_srcDBFileName), new LuaInterface.LuaCSFunction(set_srcDBFileName));
		L.RegVar("luaCfgPath", new LuaInterface.LuaCSFunction(get_luaCfgPath), new LuaInterface.LuaCSFunction(set_luaCfgPath));
		// The two compress mode variables here are strings on assignment, even though the
		// compress_mode_ names above are read-only.
		L.RegVar("update_upk_compress_mode", new LuaInterface.LuaCSFunction(get_update_upk_compress_mode), new LuaInterface.LuaCSFunction(set_update_upk_compress_mode));
		L.RegVar("app_splite_compress_mode", new LuaInterface.LuaCSFunction(get_app_splite_compress_mode), new LuaInterface.LuaCSFunction(set_app_splite_compress_mode));
		L.RegVar("APP_SPLITE_FILE", new LuaInterface.LuaCSFunction(get_APP_SPLITE_FILE), null);
		L.RegVar("APP_SPLITE_FILE_EXT", new LuaInterface.LuaCSFunction(get_APP_SPLITE_FILE_EXT), null);
		L.RegVar("APP_SPLITE_AAB_FILE_EXT", new LuaInterface.LuaCSFunction(get_APP_SPLITE_AAB_FILE_EXT), null);
		L.RegVar("app_file_dir", new LuaInterface.LuaCSFunction(get_app_file_dir), null);
		L.RegVar("appSplitFileDirWithNoSeparator", new LuaInterface.LuaCSFunction(get_appSplitFileDirWithNoSeparator), null);
		L.RegVar("appSplitFileDir", new LuaInterface.LuaCSFunction(get_appSplitFileDir), null);
		L.RegVar("resPackageName", new LuaInterface.LuaCSFunction(get_resPackageName), null);
		// SPLIT_NUM is the only variable whose setter takes a number. The assigned value is
		// truncated to int, so 3.7 is stored as 3.
		L.RegVar("SPLIT_NUM", new LuaInterface.LuaCSFunction(get_SPLIT_NUM), new LuaInterface.LuaCSFunction(set_SPLIT_NUM));
		L.RegVar("isNeedAppConfig", new LuaInterface.LuaCSFunction(get_isNeedAppConfig), new LuaInterface.LuaCSFunction(set_isNeedAppConfig));
		L.RegVar("isChangeBundlePathAndName", new LuaInterface.LuaCSFunction(get_isChangeBundlePathAndName), new LuaInterface.LuaCSFunction(set_isChangeBundlePathAndName));
		// changeBundlePathAndNameflag has no setter, unlike the isChangeBundlePathAndName switch
		// registered just above it.
		L.RegVar("changeBundlePathAndNameflag", new LuaInterface.LuaCSFunction(get_changeBundlePathAndNameflag), null);
		L.RegVar("isRandomBundelFilePathAndName", new LuaInterface.LuaCSFunction(get_isRandomBundelFilePathAndName), new LuaInterface.LuaCSFunction(set_isRandomBundelFilePathAndName));
		L.RegVar("RandomBundelPathAndNameStrFile", new LuaInterface.LuaCSFunction(get_RandomBundelPathAndNameStrFile), new LuaInterface.LuaCSFunction(set_RandomBundelPathAndNameStrFile));
		L.RegVar("RandomBundelMapFileName", new LuaInterface.LuaCSFunction(get_RandomBundelMapFileName), new LuaInterface.LuaCSFunction(set_RandomBundelMapFileName));
		L.RegVar("RandomBundelMapFileName_Majia", new LuaInterface.LuaCSFunction(get_RandomBundelMapFileName_Majia), new LuaInterface.LuaCSFunction(set_RandomBundelMapFileName_Majia));
		L.RegVar("changeClassNameFileName", new LuaInterface.LuaCSFunction(get_changeClassNameFileName), new LuaInterface.LuaCSFunction(set_changeClassNameFileName));
		L.RegVar("isLoadAppBreakUpk", new LuaInterface.LuaCSFunction(get_isLoadAppBreakUpk), new LuaInterface.LuaCSFunction(set_isLoadAppBreakUpk));
		L.RegVar("breakAppUpkName", new LuaInterface.LuaCSFunction(get_breakAppUpkName), new LuaInterface.LuaCSFunction(set_breakAppUpkName));
		L.RegVar("isLoadedAppBreakKey", new LuaInterface.LuaCSFunction(get_isLoadedAppBreakKey), new LuaInterface.LuaCSFunction(set_isLoadedAppBreakKey));
		L.RegVar("loadConstRecord", new LuaInterface.LuaCSFunction(get_loadConstRecord), new LuaInterface.LuaCSFunction(set_loadConstRecord));
		// langType is the only variable whose setter goes through CheckObject. The assigned value
		// must pass as Language, not as a string or boolean.
		L.RegVar("langType", new LuaInterface.LuaCSFunction(get_langType), new LuaInterface.LuaCSFunction(set_langType));
		// The four IOS_Assets_ switches and isUseNewAPI take booleans on assignment. XXTeaKeyStr,
		// between them, takes a string.
		L.RegVar("IOS_Assets_ChangeSize", new LuaInterface.LuaCSFunction(get_IOS_Assets_ChangeSize), new LuaInterface.LuaCSFunction(set_IOS_Assets_ChangeSize));
		L.RegVar("IOS_Assets_ChangeName", new LuaInterface.LuaCSFunction(get_IOS_Assets_ChangeName), new LuaInterface.LuaCSFunction(set_IOS_Assets_ChangeName));
		L.RegVar("IOS_Assets_UseXXtea", new LuaInterface.LuaCSFunction(get_IOS_Assets_UseXXtea), new LuaInterface.LuaCSFunction(set_IOS_Assets_UseXXtea));
		L.RegVar("IOS_Assets_MaJiaBao", new LuaInterface.LuaCSFunction(get_IOS_Assets_MaJiaBao), new LuaInterface.LuaCSFunction(set_IOS_Assets_MaJiaBao));
		L.RegVar("XXTeaKeyStr", new LuaInterface.LuaCSFunction(get_XXTeaKeyStr), new LuaInterface.LuaCSFunction(set_XXTeaKeyStr));
		L.RegVar("isUseNewAPI", new LuaInterface.LuaCSFunction(get_isUseNewAPI), new LuaInterface.LuaCSFunction(set_isUseNewAPI));
		L.RegVar("BuglyAppIDForiOS", new LuaInterface.LuaCSFunction(get_BuglyAppIDForiOS), null);
		// UPDATE_UPK through FNOT_PATH are read-only. updateDir, after them, is writable with a
		// string.
		L.RegVar("UPDATE_UPK", new LuaInterface.LuaCSFunction(get_UPDATE_UPK), null);
		L.RegVar("FILES_VER", new LuaInterface.LuaCSFunction(get_FILES_VER), null);
		L.RegVar("BUNDLE_EXTENSION", new LuaInterface.LuaCSFunction(get_BUNDLE_EXTENSION), null);
		L.RegVar("TEXT_EXTENSION", new LuaInterface.LuaCSFunction(get_TEXT_EXTENSION), null);
		L.RegVar("JSON_EXTENSION", new LuaInterface.LuaCSFunction(get_JSON_EXTENSION), null);
		L.RegVar("BYTES_EXTENSION", new LuaInterface.LuaCSFunction(get_BYTES_EXTENSION), null);
		L.RegVar("MANIFEST_NAME", new LuaInterface.LuaCSFunction(get_MANIFEST_NAME), null);
		L.RegVar("MANIFEST_EXTENSION", new LuaInterface.LuaCSFunction(get_MANIFEST_EXTENSION), null);
		L.RegVar("UIDir", new LuaInterface.LuaCSFunction(get_UIDir), null);
		L.RegVar("FNOT_PATH", new LuaInterface.LuaCSFunction(get_FNOT_PATH), null);
		L.RegVar("updateDir", new LuaInterface.LuaCSFunction(get_updateDir), new LuaInterface.LuaCSFunction(set_updateDir));
		L.RegVar("PHY_LAYER", new LuaInterface.LuaCSFunction(get_PHY_LAYER), null);
		L.RegVar("EFFECT_COM", new LuaInterface.LuaCSFunction(get_EFFECT_COM), null);
		L.RegVar("SCENE_COM", new LuaInterface.LuaCSFunction(get_SCENE_COM), null);
		L.RegVar("ACTION_COM", new LuaInterface.LuaCSFunction(get_ACTION_COM), null);
		// preloadFiles and stayMemery are pushed with PushSealed rather than Push, and neither has
		// a setter.
		L.RegVar("preloadFiles", new LuaInterface.LuaCSFunction(get_preloadFiles), null);
		L.RegVar("stayMemery", new LuaInterface.LuaCSFunction(get_stayMemery), null);
		// isSeparate takes a boolean and sceneCutFileNameAppend takes a string. They are the last
		// writable entries before the table closes.
		L.RegVar("isSeparate", new LuaInterface.LuaCSFunction(get_isSeparate), new LuaInterface.LuaCSFunction(set_isSeparate));
		L.RegVar("sceneCutFileNameAppend", new LuaInterface.LuaCSFunction(get_sceneCutFileNameAppend), new LuaInterface.LuaCSFunction(set_sceneCutFileNameAppend));
		// This closes the AssetConst class table opened at the start of Register. Every
		// registration above must come before this call.
		L.EndClass();
	}

    /// <summary>
    /// Backs AssetConst.New in Lua. It accepts no arguments and returns one new AssetConst object;
    /// any argument makes the call fail with the ctor message.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAssetConst(System.IntPtr L)
	{
		// Exceptions thrown while the object is built are caught below. They become a Lua error
		// through toluaL_exception instead of leaving this callback as a C# exception.
		try
		{
			// At entry the stack holds only the call's arguments, so New() gives 0 here and New(x)
			// gives 1.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				AssetConst obj = new AssetConst();
				// The new object is pushed as the single return value. Returning 1 tells Lua that
				// exactly one result is on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: AssetConst.New");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Takes one number, truncates it to int, and returns the string AssetConst.GetAppSpliteUpkPath
    /// produces for it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAppSpliteUpkPath(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects the call unless exactly one argument was passed, so
			// GetAppSpliteUpkPath() and GetAppSpliteUpkPath(1, 2) both fail before any conversion.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber yields a double, and the int cast drops any fraction toward zero:
			// 2.9 becomes 2 and -2.9 becomes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string o = AssetConst.GetAppSpliteUpkPath(arg0);
			// lua_pushstring places the C# string on the stack as the one result counted by the
			// return below.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Takes one string and returns the string[] from AssetConst.GetAppFiles as a single result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAppFiles(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string[] o = AssetConst.GetAppFiles(arg0);
			// The Push overload is picked by the static type string[], which differs from the
			// PushSealed calls used for the List results below.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// IsAppSources takes one string and gives Lua a boolean from AssetConst.IsAppSources.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsAppSources(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = AssetConst.IsAppSources(arg0);
			// The result is a real Lua boolean, so scripts can test it directly. The numeric
			// BOOL_TRUE and BOOL_FALSE constants do not match it.
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetAssetDir takes an AssetType value rather than a name. A string returned by GetAssetType's
    /// counterpart cannot be passed here, but the AssetType it returns can.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssetDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject checks the first argument against typeof(AssetType) before the unboxing
			// cast to AssetType.
			AssetType arg0 = (AssetType)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetType));
			string o = AssetConst.GetAssetDir(arg0);
			// The string from AssetConst.GetAssetDir is the single value returned to Lua.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetAssetType turns one string into an AssetType. Its result fits straight into GetAssetDir,
    /// isTextAsset, NeedBundle, IsPackBundle and HasReferBundle, which all take AssetType.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAssetType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			AssetType o = AssetConst.GetAssetType(arg0);
			// The AssetType result is pushed through the Push overload chosen for its static type,
			// so Lua receives the enum value itself.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// isTextAsset takes one AssetType and returns a Lua boolean from AssetConst.isTextAsset.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int isTextAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// A value that fails the AssetType check raises a Lua error through CheckObject.
			// AssetConst.isTextAsset is never called in that case.
			AssetType arg0 = (AssetType)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetType));
			bool o = AssetConst.isTextAsset(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetAllType takes no arguments and returns the List&lt;AssetType&gt; from
    /// AssetConst.GetAllType as one value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAllType(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount with 0 makes a call such as GetAllType(1) fail rather than ignore the
			// extra argument.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Collections.Generic.List<AssetType> o = AssetConst.GetAllType();
			// The list is pushed with PushSealed, used throughout this wrapper for the generic
			// List and Dictionary results.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetPreloadType has the same shape as GetAllType: no arguments and one List&lt;AssetType&gt;
    /// result from AssetConst.GetPreloadType.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetPreloadType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Collections.Generic.List<AssetType> o = AssetConst.GetPreloadType();
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// CanUnLoadAsset takes a string, unlike the AssetType-taking checks near it, and returns a Lua
    /// boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CanUnLoadAsset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			// The boolean comes from AssetConst.CanUnLoadAsset applied to the string exactly as
			// Lua passed it.
			bool o = AssetConst.CanUnLoadAsset(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// NeedBundle takes one AssetType and returns the boolean from AssetConst.NeedBundle.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int NeedBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The argument must pass the AssetType check, so the string form that CanUnLoadAsset
			// takes is refused here.
			AssetType arg0 = (AssetType)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetType));
			bool o = AssetConst.NeedBundle(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Chooses between AssetConst's two InResoures overloads by checking the type of the single
    /// argument at run time. Both branches return one boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InResoures(System.IntPtr L)
	{
		try
		{
			// The argument count drives the dispatch. InResoures(x) reaches the type tests, while
			// InResoures() or InResoures(a, b) ends at the error message.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The AssetType test runs first. CheckTypes only inspects, so a failed match falls
			// through to the string test instead of raising an error.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<AssetType>(L, 1))
			{
				// ToObject is used rather than CheckObject because CheckTypes has already
				// confirmed the argument is an AssetType.
				AssetType arg0 = (AssetType)LuaInterface.ToLua.ToObject(L, 1);
				bool o = AssetConst.InResoures(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 1 && LuaInterface.TypeChecker.CheckTypes<string>(L, 1))
			{
				// The string branch is reached only when the AssetType test failed and the
				// argument passes CheckTypes<string>. A table, for example, fails both and ends at
				// the error.
				string arg0 = LuaInterface.ToLua.ToString(L, 1);
				// This call resolves to AssetConst's string overload because arg0 is declared as
				// string in this branch.
				bool o = AssetConst.InResoures(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AssetConst.InResoures");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// IsPackBundle takes one AssetType and returns the Lua boolean from AssetConst.IsPackBundle.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsPackBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetType arg0 = (AssetType)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetType));
			bool o = AssetConst.IsPackBundle(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// HasReferBundle takes one AssetType and returns the Lua boolean from
    /// AssetConst.HasReferBundle.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HasReferBundle(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			AssetType arg0 = (AssetType)LuaInterface.ToLua.CheckObject(L, 1, typeof(AssetType));
			// The result is pushed only after the AssetConst call returns. If that call throws,
			// the catch below reports the failure to Lua and nothing is returned.
			bool o = AssetConst.HasReferBundle(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetComUI takes no arguments and returns one List&lt;AssetType&gt; from AssetConst.GetComUI.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Collections.Generic.List<AssetType> o = AssetConst.GetComUI();
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetComOutUI takes no arguments and returns one List&lt;AssetType&gt; from
    /// AssetConst.GetComOutUI, the same shape as GetComUI.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComOutUI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			System.Collections.Generic.List<AssetType> o = AssetConst.GetComOutUI();
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetSceneGroup maps one string to another through AssetConst.GetSceneGroup.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSceneGroup(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = AssetConst.GetSceneGroup(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetSceneCom has the same one-string-in, one-string-out shape as GetSceneGroup and forwards
    /// to AssetConst.GetSceneCom.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetSceneCom(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = AssetConst.GetSceneCom(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// SetComFileList takes a C# List&lt;string&gt; and returns the string
    /// AssetConst.SetComFileList produces from it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetComFileList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The argument has to be a List<string> object that passes CheckObject. A plain Lua
			// table does not have that type.
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<string>));
			string o = AssetConst.SetComFileList(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetComFileList takes one string and returns a List&lt;string&gt;. Its argument type matches
    /// SetComFileList's result, so that string can be fed back in.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetComFileList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Collections.Generic.List<string> o = AssetConst.GetComFileList(arg0);
			// The list reaches Lua through PushSealed as one return value.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// SetCurrentNumber takes one number, truncated to int, and returns the string from
    /// AssetConst.SetCurrentNumber.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetCurrentNumber(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Truncation happens before AssetConst sees the value, so SetCurrentNumber(7.99)
			// passes 7 and SetCurrentNumber(-0.5) passes 0.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
			string o = AssetConst.SetCurrentNumber(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetCurrentNumber takes one string and returns one string. Although its name pairs with
    /// SetCurrentNumber, its argument is a string, not the int that SetCurrentNumber takes.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurrentNumber(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = AssetConst.GetCurrentNumber(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetCurrentAppNumer is registered under that exact spelling and has the same string-to-string
    /// shape as GetCurrentNumber.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCurrentAppNumer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string o = AssetConst.GetCurrentAppNumer(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// SetUpdate takes a C# List&lt;string&gt; and returns a string, with the same calling shape as
    /// SetComFileList.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject requires a List<string>. A list of another element type, or a Lua table,
			// fails this check.
			System.Collections.Generic.List<string> arg0 = (System.Collections.Generic.List<string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<string>));
			string o = AssetConst.SetUpdate(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetUpdate takes one string and returns a List&lt;string&gt;, with the same shape as
    /// GetComFileList.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetUpdate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Collections.Generic.List<string> o = AssetConst.GetUpdate(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// DicToVer takes a C# Dictionary&lt;string, string&gt; and returns the string
    /// AssetConst.DicToVer produces from it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DicToVer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// The dictionary must be exactly Dictionary<string, string> to pass CheckObject. The
			// short-keyed dictionary used by DicToVerShortString is a different type and is
			// refused here.
			System.Collections.Generic.Dictionary<string, string> arg0 = (System.Collections.Generic.Dictionary<string, string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<string, string>));
			string o = AssetConst.DicToVer(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// VerToDic takes one string and returns a Dictionary&lt;string, string&gt;, the same type
    /// DicToVer accepts.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int VerToDic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Collections.Generic.Dictionary<string, string> o = AssetConst.VerToDic(arg0);
			// The dictionary is pushed as a single C# object through PushSealed.
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// DicToVerShortString takes a Dictionary&lt;short, string&gt; and returns a string from
    /// AssetConst.DicToVerShortString.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int DicToVerShortString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Lua numbers cannot stand in for this argument. CheckObject needs an actual
			// Dictionary<short, string> object.
			System.Collections.Generic.Dictionary<short, string> arg0 = (System.Collections.Generic.Dictionary<short, string>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.Dictionary<short, string>));
			string o = AssetConst.DicToVerShortString(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// ListShortToString takes a C# List&lt;short&gt; and returns the string from
    /// AssetConst.ListShortToString.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ListShortToString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.Collections.Generic.List<short> arg0 = (System.Collections.Generic.List<short>)LuaInterface.ToLua.CheckObject(L, 1, typeof(System.Collections.Generic.List<short>));
			string o = AssetConst.ListShortToString(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// InitWordList takes no arguments and returns nothing to Lua. Its effect is whatever
    /// AssetConst.InitWordList changes.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitWordList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			AssetConst.InitWordList();
			// Returning 0 tells Lua the call produced no results, so local x =
			// AssetConst.InitWordList() leaves x nil.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetOneWord takes one boolean and returns the string from AssetConst.GetOneWord.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetOneWord(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// luaL_checkboolean requires a real Lua boolean. Passing 1, "true" or nil raises an
			// error rather than being read as truthy.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 1);
			string o = AssetConst.GetOneWord(arg0);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetRandomWordName accepts zero or one argument and always returns one string. With no
    /// argument it forwards -1.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRandomWordName(System.IntPtr L)
	{
		try
		{
			// The argument count selects the branch: 0 and 1 are handled, and 2 or more reach the
			// error message.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// With no argument, -1 is forwarded, so GetRandomWordName() and
				// GetRandomWordName(-1) reach AssetConst with the same value.
				string o = AssetConst.GetRandomWordName(-1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// A supplied number is truncated before forwarding: GetRandomWordName(4.8) passes
				// 4.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string o = AssetConst.GetRandomWordName(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AssetConst.GetRandomWordName");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetClassName works like GetRandomWordName: zero or one argument, one string result, and -1
    /// when the argument is left out.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassName(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// A bare GetClassName() is the same call to AssetConst as GetClassName(-1).
				string o = AssetConst.GetClassName(-1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// In the one-argument branch a fraction is dropped toward zero, so
				// GetClassName(2.5) passes 2.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string o = AssetConst.GetClassName(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AssetConst.GetClassName");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetMethodName follows the same zero-or-one argument pattern and substitutes -1 when Lua
    /// passes nothing.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetMethodName(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// Omitting the argument forwards -1 to AssetConst.GetMethodName.
				string o = AssetConst.GetMethodName(-1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// luaL_checknumber raises a Lua error for an argument it cannot read as a number,
				// so the call never reaches AssetConst.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string o = AssetConst.GetMethodName(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AssetConst.GetMethodName");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetVarName accepts zero or one argument and returns one string from AssetConst.GetVarName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetVarName(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// The no-argument form forwards -1, the same default the other name functions use.
				string o = AssetConst.GetVarName(-1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// The provided number is cast to int before forwarding, so GetVarName(-3.9) passes
				// -3.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string o = AssetConst.GetVarName(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AssetConst.GetVarName");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetFileFoldName is the last of the zero-or-one argument name functions. It also returns one
    /// string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFileFoldName(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				// With no argument, AssetConst.GetFileFoldName receives -1.
				string o = AssetConst.GetFileFoldName(-1);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 1)
			{
				// A single numeric argument is truncated to int before the call.
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 1);
				string o = AssetConst.GetFileFoldName(arg0);
				LuaInterface.LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: AssetConst.GetFileFoldName");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// CheckIsHaveAppFilesBreak takes one string and returns the Lua boolean from
    /// AssetConst.CheckIsHaveAppFilesBreak.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CheckIsHaveAppFilesBreak(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = AssetConst.CheckIsHaveAppFilesBreak(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetAppBreakFiles takes one string and returns AssetConst's string[] result as one value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAppBreakFiles(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string[] o = AssetConst.GetAppBreakFiles(arg0);
			// The array goes through Push. GetAppBreakFilesList below returns a List<string>
			// through PushSealed instead, so the two results are different C# types in Lua.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetAppBreakFilesList takes one string and returns a List&lt;string&gt; from
    /// AssetConst.GetAppBreakFilesList.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAppBreakFilesList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Collections.Generic.List<string> o = AssetConst.GetAppBreakFilesList(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// CheckIsHaveAppFilesAsync takes one string and returns a Lua boolean, the Async counterpart
    /// of CheckIsHaveAppFilesBreak.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int CheckIsHaveAppFilesAsync(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			bool o = AssetConst.CheckIsHaveAppFilesAsync(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetAppAsyncFiles takes one string and returns a string[] through Push.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAppAsyncFiles(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			string[] o = AssetConst.GetAppAsyncFiles(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// GetAppAsyncFilesList takes one string and returns a List&lt;string&gt; through PushSealed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetAppAsyncFilesList(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			System.Collections.Generic.List<string> o = AssetConst.GetAppAsyncFilesList(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for dataPath, which has no setter registered. Each read pushes the field's value at
    /// the moment Lua indexes it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_dataPath(System.IntPtr L)
	{
		// Reading a static member can run AssetConst's static initialisation on first use. Any
		// exception from it is caught below and reported to Lua.
		try
		{
			// The Push overload is chosen by the C# type of the field.
			LuaInterface.ToLua.Push(L, AssetConst.dataPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for PLATFROM_DIR, spelled that way in both the field and the Lua name.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PLATFROM_DIR(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.PLATFROM_DIR);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for RES_DIR. It returns one value and takes no arguments from Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RES_DIR(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.RES_DIR);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for assetsBundle_Dir.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_assetsBundle_Dir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.assetsBundle_Dir);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for ABSOLUTE_LOCAL_FILE.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ABSOLUTE_LOCAL_FILE(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.ABSOLUTE_LOCAL_FILE);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for localCacheURI. It reflects any string assigned earlier through set_localCacheURI.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_localCacheURI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.localCacheURI);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for www_localCacheURI, which Lua can also assign through set_www_localCacheURI.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_www_localCacheURI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.www_localCacheURI);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for localStreamURI, writable from Lua through set_localStreamURI.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_localStreamURI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.localStreamURI);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for www_localStreamURI, writable from Lua through set_www_localStreamURI.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_www_localStreamURI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.www_localStreamURI);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for procedureExtension. It returns the latest string stored by
    /// set_procedureExtension, if one has run.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_procedureExtension(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.procedureExtension);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for AbsolutePathPrefix.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AbsolutePathPrefix(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.AbsolutePathPrefix);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for BUNDLEED, spelled as it appears in AssetConst.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BUNDLEED(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.BUNDLEED);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for bundleDir, paired with set_bundleDir.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_bundleDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.bundleDir);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for appFiles_split.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_appFiles_split(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.appFiles_split);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for appFiles_split_aab.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_appFiles_split_aab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.appFiles_split_aab);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for appFiles_splitMaJia.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_appFiles_splitMaJia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.appFiles_splitMaJia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for _txt. The Lua name keeps the leading underscore, so scripts index
    /// AssetConst._txt.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get__txt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst._txt);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for PRE_CONFIG.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PRE_CONFIG(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.PRE_CONFIG);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for PRE_CONFIGVERLOAD.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PRE_CONFIGVERLOAD(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.PRE_CONFIGVERLOAD);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for UPDATE_VERSION.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UPDATE_VERSION(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.UPDATE_VERSION);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for PRELOAD_FILES, which is separate from the preloadFiles getter further
    /// down.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PRELOAD_FILES(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.PRELOAD_FILES);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for VERSION_FILES.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VERSION_FILES(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.VERSION_FILES);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for PRELOAD_ASSETS.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PRELOAD_ASSETS(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.PRELOAD_ASSETS);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for CRC_FILES.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CRC_FILES(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.CRC_FILES);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for SPILT_LEVEL_RESOURCE, spelled that way in both places.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SPILT_LEVEL_RESOURCE(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.SPILT_LEVEL_RESOURCE);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for file_name_versionFileURL.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_file_name_versionFileURL(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.file_name_versionFileURL);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for file_name_sourcesUpdateURL.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_file_name_sourcesUpdateURL(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.file_name_sourcesUpdateURL);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for file_name_initRegistCache.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_file_name_initRegistCache(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.file_name_initRegistCache);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for file_name_hostURL.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_file_name_hostURL(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.file_name_hostURL);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for file_name_levelasset.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_file_name_levelasset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.file_name_levelasset);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_URL_CONFIG.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_URL_CONFIG(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_URL_CONFIG);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_STREAM_FILES_MAPPING.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_STREAM_FILES_MAPPING(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_STREAM_FILES_MAPPING);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_STREAM_FILES_DEMAPPING. Its _Majia counterpart has a separate
    /// getter below.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_STREAM_FILES_DEMAPPING(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_STREAM_FILES_DEMAPPING);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_BUNDLE_INFOS.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_BUNDLE_INFOS(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_BUNDLE_INFOS);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_BUILDTIME.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_BUILDTIME(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_BUILDTIME);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_STREAM_FILES.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_STREAM_FILES(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_STREAM_FILES);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for appSplit. The value may have been replaced by a Lua boolean through set_appSplit.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_appSplit(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.appSplit);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for usePCAssets, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_usePCAssets(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.usePCAssets);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for app_stream_lz4, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_app_stream_lz4(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.app_stream_lz4);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for app_game_build_config, writable from Lua with a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_app_game_build_config(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.app_game_build_config);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for compress_mode_rar.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_compress_mode_rar(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.compress_mode_rar);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for compress_mode_zip.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_compress_mode_zip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.compress_mode_zip);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for compress_mode_aab.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_compress_mode_aab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.compress_mode_aab);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for compress_mode_lz4.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_compress_mode_lz4(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.compress_mode_lz4);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for compress_mode_LZMA. The mixed case is part of the Lua name.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_compress_mode_LZMA(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.compress_mode_LZMA);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for is_use_cdn_in_aab, which set_is_use_cdn_in_aab can change from Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_is_use_cdn_in_aab(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.is_use_cdn_in_aab);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for key_line_num. It has no setter, so Lua can read it and compare it with the fixed
    /// key_line_num_ constants but cannot assign it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_key_line_num(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.key_line_num);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for PRELOAD_FILES_MaJia.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PRELOAD_FILES_MaJia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.PRELOAD_FILES_MaJia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for VERSION_FILES_Majia.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_VERSION_FILES_Majia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.VERSION_FILES_Majia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_STREAM_FILES_DEMAPPING_Majia.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_STREAM_FILES_DEMAPPING_Majia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_STREAM_FILES_DEMAPPING_Majia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_STREAM_FILES_Majia.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_STREAM_FILES_Majia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_STREAM_FILES_Majia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for PRE_CONFIG_Majia.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PRE_CONFIG_Majia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.PRE_CONFIG_Majia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for CABPreFix.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CABPreFix(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.CABPreFix);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for ReplaceCAB.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReplaceCAB(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.ReplaceCAB);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for CABPreFix2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CABPreFix2(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.CABPreFix2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for ReplaceCAB2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReplaceCAB2(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.ReplaceCAB2);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for ReCabMapFileName, paired with set_ReCabMapFileName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReCabMapFileName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.ReCabMapFileName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for ReCabMapFileName_Majia, paired with its own setter.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReCabMapFileName_Majia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.ReCabMapFileName_Majia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for ReCabMapFileFlag. Despite the name, its setter stores a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ReCabMapFileFlag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.ReCabMapFileFlag);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for CCBBKey. It returns whatever string the field currently holds, including one
    /// assigned from Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CCBBKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.CCBBKey);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for CCBBMapFiel, spelled that way in the field and the Lua name.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CCBBMapFiel(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.CCBBMapFiel);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for CCBBMapFiel_Majia.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CCBBMapFiel_Majia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.CCBBMapFiel_Majia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for CCBpKey.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CCBpKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.CCBpKey);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for CCBpIVKey.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CCBpIVKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.CCBpIVKey);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for CSHXMapFileName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CSHXMapFileName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.CSHXMapFileName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for htpHXMap.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_htpHXMap(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.htpHXMap);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for htpHXMap_Majia.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_htpHXMap_Majia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.htpHXMap_Majia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for dbFilePix.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_dbFilePix(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.dbFilePix);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for dbFileName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_dbFileName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.dbFileName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for srcDBFileName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_srcDBFileName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.srcDBFileName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for luaCfgPath. It is the last of the string-valued entries registered together with
    /// CheckString setters.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_luaCfgPath(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.luaCfgPath);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for update_upk_compress_mode, writable from Lua with a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_update_upk_compress_mode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.update_upk_compress_mode);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for app_splite_compress_mode, writable from Lua with a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_app_splite_compress_mode(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.app_splite_compress_mode);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_SPLITE_FILE.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_SPLITE_FILE(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_SPLITE_FILE);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_SPLITE_FILE_EXT.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_SPLITE_FILE_EXT(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_SPLITE_FILE_EXT);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for APP_SPLITE_AAB_FILE_EXT.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_APP_SPLITE_AAB_FILE_EXT(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.APP_SPLITE_AAB_FILE_EXT);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for app_file_dir.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_app_file_dir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.app_file_dir);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for appSplitFileDirWithNoSeparator. It is a separate field from
    /// appSplitFileDir below.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_appSplitFileDirWithNoSeparator(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.appSplitFileDirWithNoSeparator);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for appSplitFileDir.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_appSplitFileDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.appSplitFileDir);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for resPackageName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_resPackageName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.resPackageName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for SPLIT_NUM. It reads back the int stored by set_SPLIT_NUM, so an assigned 3.7
    /// reads back as 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SPLIT_NUM(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.SPLIT_NUM);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for isNeedAppConfig, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isNeedAppConfig(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.isNeedAppConfig);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for isChangeBundlePathAndName, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isChangeBundlePathAndName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.isChangeBundlePathAndName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for changeBundlePathAndNameflag. It has no setter, unlike the switch beside
    /// it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_changeBundlePathAndNameflag(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.changeBundlePathAndNameflag);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for isRandomBundelFilePathAndName, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isRandomBundelFilePathAndName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.isRandomBundelFilePathAndName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for RandomBundelPathAndNameStrFile, writable from Lua with a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RandomBundelPathAndNameStrFile(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.RandomBundelPathAndNameStrFile);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for RandomBundelMapFileName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RandomBundelMapFileName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.RandomBundelMapFileName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for RandomBundelMapFileName_Majia.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RandomBundelMapFileName_Majia(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.RandomBundelMapFileName_Majia);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for changeClassNameFileName.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_changeClassNameFileName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.changeClassNameFileName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for isLoadAppBreakUpk, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isLoadAppBreakUpk(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.isLoadAppBreakUpk);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for breakAppUpkName, writable from Lua with a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_breakAppUpkName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.breakAppUpkName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for isLoadedAppBreakKey. Its setter stores a string, not a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isLoadedAppBreakKey(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.isLoadedAppBreakKey);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for loadConstRecord, writable from Lua with a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_loadConstRecord(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.loadConstRecord);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for langType. It pushes the field through the overload for its C# type, the same
    /// Language type its setter checks for.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_langType(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.langType);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for IOS_Assets_ChangeSize, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IOS_Assets_ChangeSize(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.IOS_Assets_ChangeSize);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for IOS_Assets_ChangeName, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IOS_Assets_ChangeName(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.IOS_Assets_ChangeName);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for IOS_Assets_UseXXtea, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IOS_Assets_UseXXtea(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.IOS_Assets_UseXXtea);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for IOS_Assets_MaJiaBao, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_IOS_Assets_MaJiaBao(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.IOS_Assets_MaJiaBao);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for XXTeaKeyStr, writable from Lua with a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_XXTeaKeyStr(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.XXTeaKeyStr);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for isUseNewAPI, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isUseNewAPI(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.isUseNewAPI);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter. No setter is registered for this name, so Lua can only read it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BuglyAppIDForiOS(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.BuglyAppIDForiOS);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for UPDATE_UPK.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UPDATE_UPK(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.UPDATE_UPK);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for FILES_VER.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FILES_VER(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.FILES_VER);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for BUNDLE_EXTENSION.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BUNDLE_EXTENSION(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.BUNDLE_EXTENSION);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for TEXT_EXTENSION.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TEXT_EXTENSION(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.TEXT_EXTENSION);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for JSON_EXTENSION.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_JSON_EXTENSION(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.JSON_EXTENSION);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for BYTES_EXTENSION.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BYTES_EXTENSION(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.BYTES_EXTENSION);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for MANIFEST_NAME.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MANIFEST_NAME(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.MANIFEST_NAME);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for MANIFEST_EXTENSION.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MANIFEST_EXTENSION(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.MANIFEST_EXTENSION);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for UIDir.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UIDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.UIDir);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for FNOT_PATH, spelled that way in both places.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FNOT_PATH(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.FNOT_PATH);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for updateDir, the only writable entry among the names registered near it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_updateDir(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.updateDir);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for PHY_LAYER.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PHY_LAYER(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.PHY_LAYER);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for EFFECT_COM.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_EFFECT_COM(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.EFFECT_COM);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for SCENE_COM.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SCENE_COM(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.SCENE_COM);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for ACTION_COM.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ACTION_COM(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.ACTION_COM);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for preloadFiles, a separate name from PRELOAD_FILES.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_preloadFiles(System.IntPtr L)
	{
		try
		{
			// PushSealed is used here instead of Push. Lua gets the collection as one value and
			// has no setter to replace it.
			LuaInterface.ToLua.PushSealed(L, AssetConst.preloadFiles);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Read-only getter for stayMemery, spelled that way in both the field and the Lua name.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_stayMemery(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushSealed(L, AssetConst.stayMemery);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for isSeparate, writable from Lua with a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isSeparate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.isSeparate);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Getter for sceneCutFileNameAppend, the last variable registered.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_sceneCutFileNameAppend(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.Push(L, AssetConst.sceneCutFileNameAppend);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for localCacheURI. Lua's assignment AssetConst.localCacheURI = value runs this
    /// callback.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_localCacheURI(System.IntPtr L)
	{
		try
		{
			// The assigned value sits at stack index 2. Index 1 is not read by any setter here.
			AssetConst.localCacheURI = LuaInterface.ToLua.CheckString(L, 2);
			// An assignment returns no values to Lua, hence 0.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for www_localCacheURI. It stores the string at stack index 2, and later reads through
    /// get_www_localCacheURI see it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_www_localCacheURI(System.IntPtr L)
	{
		try
		{
			AssetConst.www_localCacheURI = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for localStreamURI. It reads the new value with CheckString.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_localStreamURI(System.IntPtr L)
	{
		try
		{
			AssetConst.localStreamURI = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for www_localStreamURI, with the same shape as the other string setters.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_www_localStreamURI(System.IntPtr L)
	{
		try
		{
			AssetConst.www_localStreamURI = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for procedureExtension. It replaces the field for every later reader, C# or Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_procedureExtension(System.IntPtr L)
	{
		try
		{
			AssetConst.procedureExtension = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for bundleDir. It stores the string assigned from Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_bundleDir(System.IntPtr L)
	{
		try
		{
			AssetConst.bundleDir = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for appSplit. Only a Lua boolean is accepted, so AssetConst.appSplit = 1 raises an
    /// error and leaves the field unchanged.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_appSplit(System.IntPtr L)
	{
		try
		{
			// The assignment to the field happens only after luaL_checkboolean succeeds.
			AssetConst.appSplit = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for usePCAssets, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_usePCAssets(System.IntPtr L)
	{
		try
		{
			AssetConst.usePCAssets = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for app_stream_lz4, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_app_stream_lz4(System.IntPtr L)
	{
		try
		{
			AssetConst.app_stream_lz4 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for app_game_build_config. Unlike its boolean neighbours, it reads a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_app_game_build_config(System.IntPtr L)
	{
		try
		{
			AssetConst.app_game_build_config = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for is_use_cdn_in_aab, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_is_use_cdn_in_aab(System.IntPtr L)
	{
		try
		{
			AssetConst.is_use_cdn_in_aab = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for ReCabMapFileName. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ReCabMapFileName(System.IntPtr L)
	{
		try
		{
			AssetConst.ReCabMapFileName = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for ReCabMapFileName_Majia. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ReCabMapFileName_Majia(System.IntPtr L)
	{
		try
		{
			AssetConst.ReCabMapFileName_Majia = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for ReCabMapFileFlag. It reads a string through CheckString even though the name says
    /// flag.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_ReCabMapFileFlag(System.IntPtr L)
	{
		try
		{
			AssetConst.ReCabMapFileFlag = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for CCBBKey. It replaces the string held in the static field.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CCBBKey(System.IntPtr L)
	{
		try
		{
			AssetConst.CCBBKey = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for CCBBMapFiel. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CCBBMapFiel(System.IntPtr L)
	{
		try
		{
			AssetConst.CCBBMapFiel = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for CCBBMapFiel_Majia. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CCBBMapFiel_Majia(System.IntPtr L)
	{
		try
		{
			AssetConst.CCBBMapFiel_Majia = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for CCBpKey. It replaces the string held in the static field.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CCBpKey(System.IntPtr L)
	{
		try
		{
			AssetConst.CCBpKey = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for CCBpIVKey. It replaces the string held in the static field.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CCBpIVKey(System.IntPtr L)
	{
		try
		{
			AssetConst.CCBpIVKey = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for CSHXMapFileName. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_CSHXMapFileName(System.IntPtr L)
	{
		try
		{
			AssetConst.CSHXMapFileName = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for htpHXMap. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_htpHXMap(System.IntPtr L)
	{
		try
		{
			AssetConst.htpHXMap = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for htpHXMap_Majia. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_htpHXMap_Majia(System.IntPtr L)
	{
		try
		{
			AssetConst.htpHXMap_Majia = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for dbFilePix. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_dbFilePix(System.IntPtr L)
	{
		try
		{
			AssetConst.dbFilePix = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for dbFileName. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_dbFileName(System.IntPtr L)
	{
		try
		{
			AssetConst.dbFileName = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for srcDBFileName. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_srcDBFileName(System.IntPtr L)
	{
		try
		{
			AssetConst.srcDBFileName = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for luaCfgPath. It stores the string at stack index 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_luaCfgPath(System.IntPtr L)
	{
		try
		{
			AssetConst.luaCfgPath = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for update_upk_compress_mode. It takes a string, unlike the read-only compress_mode_
    /// names.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_update_upk_compress_mode(System.IntPtr L)
	{
		try
		{
			AssetConst.update_upk_compress_mode = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for app_splite_compress_mode. It takes a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_app_splite_compress_mode(System.IntPtr L)
	{
		try
		{
			AssetConst.app_splite_compress_mode = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for SPLIT_NUM, the only setter here that reads a number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_SPLIT_NUM(System.IntPtr L)
	{
		try
		{
			// The double is truncated to int before storing, so assigning 5.9 stores 5 and
			// assigning -1.2 stores -1.
			AssetConst.SPLIT_NUM = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for isNeedAppConfig, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isNeedAppConfig(System.IntPtr L)
	{
		try
		{
			AssetConst.isNeedAppConfig = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for isChangeBundlePathAndName, boolean only. changeBundlePathAndNameflag has no
    /// matching setter.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isChangeBundlePathAndName(System.IntPtr L)
	{
		try
		{
			AssetConst.isChangeBundlePathAndName = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for isRandomBundelFilePathAndName, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isRandomBundelFilePathAndName(System.IntPtr L)
	{
		try
		{
			AssetConst.isRandomBundelFilePathAndName = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for RandomBundelPathAndNameStrFile. It takes a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RandomBundelPathAndNameStrFile(System.IntPtr L)
	{
		try
		{
			AssetConst.RandomBundelPathAndNameStrFile = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for RandomBundelMapFileName. It takes a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RandomBundelMapFileName(System.IntPtr L)
	{
		try
		{
			AssetConst.RandomBundelMapFileName = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for RandomBundelMapFileName_Majia. It takes a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_RandomBundelMapFileName_Majia(System.IntPtr L)
	{
		try
		{
			AssetConst.RandomBundelMapFileName_Majia = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for changeClassNameFileName. It takes a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_changeClassNameFileName(System.IntPtr L)
	{
		try
		{
			AssetConst.changeClassNameFileName = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for isLoadAppBreakUpk, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isLoadAppBreakUpk(System.IntPtr L)
	{
		try
		{
			AssetConst.isLoadAppBreakUpk = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for breakAppUpkName. It takes a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_breakAppUpkName(System.IntPtr L)
	{
		try
		{
			AssetConst.breakAppUpkName = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for isLoadedAppBreakKey. It stores a string, not a boolean, despite the is prefix.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isLoadedAppBreakKey(System.IntPtr L)
	{
		try
		{
			AssetConst.isLoadedAppBreakKey = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for loadConstRecord. It takes a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_loadConstRecord(System.IntPtr L)
	{
		try
		{
			AssetConst.loadConstRecord = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for langType, the only setter that checks an object type rather than a string,
    /// boolean or number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_langType(System.IntPtr L)
	{
		try
		{
			// CheckObject validates the value against typeof(Language) before the cast. A value of
			// another type raises a Lua error and leaves langType unchanged.
			AssetConst.langType = (Language)LuaInterface.ToLua.CheckObject(L, 2, typeof(Language));
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for IOS_Assets_ChangeSize, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IOS_Assets_ChangeSize(System.IntPtr L)
	{
		try
		{
			AssetConst.IOS_Assets_ChangeSize = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for IOS_Assets_ChangeName, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IOS_Assets_ChangeName(System.IntPtr L)
	{
		try
		{
			AssetConst.IOS_Assets_ChangeName = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for IOS_Assets_UseXXtea, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IOS_Assets_UseXXtea(System.IntPtr L)
	{
		try
		{
			AssetConst.IOS_Assets_UseXXtea = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for IOS_Assets_MaJiaBao, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_IOS_Assets_MaJiaBao(System.IntPtr L)
	{
		try
		{
			AssetConst.IOS_Assets_MaJiaBao = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for XXTeaKeyStr. It takes a string and replaces the field's value for later reads.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_XXTeaKeyStr(System.IntPtr L)
	{
		try
		{
			AssetConst.XXTeaKeyStr = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for isUseNewAPI, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isUseNewAPI(System.IntPtr L)
	{
		try
		{
			AssetConst.isUseNewAPI = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for updateDir. It takes a string.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_updateDir(System.IntPtr L)
	{
		try
		{
			AssetConst.updateDir = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for isSeparate, boolean only.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isSeparate(System.IntPtr L)
	{
		try
		{
			AssetConst.isSeparate = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

    /// <summary>
    /// Setter for sceneCutFileNameAppend, the last setter. It takes a string like the other path
    /// and name setters.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_sceneCutFileNameAppend(System.IntPtr L)
	{
		try
		{
			AssetConst.sceneCutFileNameAppend = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
