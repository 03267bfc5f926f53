/*
 * Binds the static helpers of Core.FileTool to Lua through tolua, so scripts can query, read,
 * write, copy, move, delete, compress and decompress files and directories. Register opens the
 * class table, attaches one callback per operation plus a constructor, __tostring and a read-only
 * utf8 property, then closes it. Each callback reads its arguments from the Lua stack and picks an
 * overload by argument count, and for GetAllFilePaths by argument type. It fills in defaults for
 * omitted trailing parameters, calls FileTool and pushes the result. It returns the number of
 * values pushed, and an exception becomes a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class Core_FileToolWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call below lands in the class opened here, so these calls
		// must stay between BeginClass and EndClass.
		L.BeginClass(typeof(Core.FileTool), typeof(object), null);
		L.RegFunction("IsExistDirectory", new LuaCSFunction(IsExistDirectory));
		L.RegFunction("IsExistFile", new LuaCSFunction(IsExistFile));
		L.RegFunction("DeleteFile", new LuaCSFunction(DeleteFile));
		L.RegFunction("DeleteDirectory", new LuaCSFunction(DeleteDirectory));
		L.RegFunction("IsAbsolutePath", new LuaCSFunction(IsAbsolutePath));
		L.RegFunction("GetAllFilePaths", new LuaCSFunction(GetAllFilePaths));
		L.RegFunction("GetFileInfo", new LuaCSFunction(GetFileInfo));
		L.RegFunction("GetFileSize", new LuaCSFunction(GetFileSize));
		L.RegFunction("WriteBytesToFile", new LuaCSFunction(WriteBytesToFile));
		L.RegFunction("CreateDirectory", new LuaCSFunction(CreateDirectory));
		L.RegFunction("ReadBytesFromFile", new LuaCSFunction(ReadBytesFromFile));
		L.RegFunction("WriteAllText", new LuaCSFunction(WriteAllText));
		L.RegFunction("ReadAllText", new LuaCSFunction(ReadAllText));
		L.RegFunction("GetFileContent", new LuaCSFunction(GetFileContent));
		L.RegFunction("CopyFullPath", new LuaCSFunction(CopyFullPath));
		L.RegFunction("Copy", new LuaCSFunction(Copy));
		L.RegFunction("Move", new LuaCSFunction(Move));
		L.RegFunction("ReplaceExt", new LuaCSFunction(ReplaceExt));
		L.RegFunction("MoveFolderTo", new LuaCSFunction(MoveFolderTo));
		L.RegFunction("Compress", new LuaCSFunction(Compress));
		L.RegFunction("DeCompressedBytesAndSave", new LuaCSFunction(DeCompressedBytesAndSave));
		L.RegFunction("ReadBytesByAllFiles", new LuaCSFunction(ReadBytesByAllFiles));
		L.RegFunction("New", new LuaCSFunction(_CreateCore_FileTool));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// No setter is registered, so utf8 can be read but not assigned from Lua.
		L.RegVar("utf8", new LuaCSFunction(get_utf8), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateCore_FileTool(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts only an empty argument list; any argument raises "invalid arguments"
			// rather than being ignored.
			if (count == 0)
			{
				Core.FileTool obj = new Core.FileTool();
				// The new instance is pushed as a C# object reference, and returning 1 tells Lua
				// one value is on the stack.
				ToLua.PushObject(L, obj);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Core.FileTool.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsExistDirectory(IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount rejects any call that does not pass exactly one argument, and
			// CheckString raises if that argument is not a string.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = Core.FileTool.IsExistDirectory(arg0);
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsExistFile(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With one argument, string.Empty is passed as the second FileTool parameter; with
			// two, both strings pass through; any other count raises an error.
			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				bool o = Core.FileTool.IsExistFile(arg0, string.Empty);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				bool o = Core.FileTool.IsExistFile(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.IsExistFile");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeleteFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = Core.FileTool.DeleteFile(arg0);
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeleteDirectory(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				// Omitting the second argument passes true, so DeleteDirectory("tmp") behaves like
				// DeleteDirectory("tmp", true).
				bool o = Core.FileTool.DeleteDirectory(arg0, true);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				// luaL_checkboolean requires a real boolean here, so a number or string in the
				// second position raises an argument error.
				bool arg1 = LuaDLL.luaL_checkboolean(L, 2);
				bool o = Core.FileTool.DeleteDirectory(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.DeleteDirectory");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsAbsolutePath(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			bool o = Core.FileTool.IsAbsolutePath(arg0);
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllFilePaths(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Overloads are tried in order by count and then by type test. CheckTypes only
			// inspects the stack and never raises, so a call matching no branch falls through to
			// the final error.
			if (count == 1 && TypeChecker.CheckTypes<string>(L, 1))
			{
				// ToString is used without further checking because CheckTypes has already
				// confirmed the argument type.
				string arg0 = ToLua.ToString(L, 1);
				// A missing pattern and search option default to "*" and AllDirectories, so
				// GetAllFilePaths("res") becomes GetAllFilePaths("res", "*", AllDirectories).
				string[] o = Core.FileTool.GetAllFilePaths(arg0, "*", System.IO.SearchOption.AllDirectories);
				// A single path returns a string[] pushed as an array. The string-array overloads
				// below return a List<string> pushed with PushSealed, so the Lua caller gets a
				// different type depending on the first argument.
				ToLua.Push(L, (System.Array)o);
				result = 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<string[]>(L, 1))
			{
				// The first value is converted to a C# string array before the call.
				string[] arg0 = ToLua.ToStringArray(L, 1);
				System.Collections.Generic.List<string> o = Core.FileTool.GetAllFilePaths(arg0, "*", System.IO.SearchOption.AllDirectories);
				ToLua.PushSealed(L, o);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.String, System.String>(L, 1))
			{
				string arg0 = ToLua.ToString(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				string[] o = Core.FileTool.GetAllFilePaths(arg0, arg1, System.IO.SearchOption.AllDirectories);
				ToLua.Push(L, (System.Array)o);
				result = 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.String[], System.String>(L, 1))
			{
				string[] arg0 = ToLua.ToStringArray(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				System.Collections.Generic.List<string> o = Core.FileTool.GetAllFilePaths(arg0, arg1, System.IO.SearchOption.AllDirectories);
				ToLua.PushSealed(L, o);
				result = 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.String, System.String, System.IO.SearchOption>(L, 1))
			{
				string arg0 = ToLua.ToString(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				// The third value is read as a boxed object and cast to SearchOption; the type
				// test above already confirmed it holds that enum.
				System.IO.SearchOption arg2 = (System.IO.SearchOption)ToLua.ToObject(L, 3);
				string[] o = Core.FileTool.GetAllFilePaths(arg0, arg1, arg2);
				ToLua.Push(L, (System.Array)o);
				result = 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<System.String[], System.String, System.IO.SearchOption>(L, 1))
			{
				string[] arg0 = ToLua.ToStringArray(L, 1);
				string arg1 = ToLua.ToString(L, 2);
				System.IO.SearchOption arg2 = (System.IO.SearchOption)ToLua.ToObject(L, 3);
				System.Collections.Generic.List<string> o = Core.FileTool.GetAllFilePaths(arg0, arg1, arg2);
				ToLua.PushSealed(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.GetAllFilePaths");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The FileInfo result is pushed with PushSealed as a C# object reference, not copied
			// into a Lua table.
			System.IO.FileInfo o = Core.FileTool.GetFileInfo(arg0);
			ToLua.PushSealed(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileSize(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			long o = Core.FileTool.GetFileSize(arg0);
			// The long size is pushed through tolua's 64-bit integer push rather than as a Lua
			// number, so it is not converted to a double.
			LuaDLL.tolua_pushint64(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteBytesToFile(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				byte[] arg1 = ToLua.CheckByteBuffer(L, 2);
				// With only a path and bytes, the third FileTool parameter is true; a third
				// argument is needed to pass false.
				bool o = Core.FileTool.WriteBytesToFile(arg0, arg1, true);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				byte[] arg1 = ToLua.CheckByteBuffer(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				bool o = Core.FileTool.WriteBytesToFile(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.WriteBytesToFile");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CreateDirectory(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			System.IO.DirectoryInfo o = Core.FileTool.CreateDirectory(arg0);
			// The DirectoryInfo returned by FileTool is handed to Lua as an object reference.
			ToLua.PushSealed(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadBytesFromFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			byte[] o = Core.FileTool.ReadBytesFromFile(arg0);
			// The byte array is pushed as a System.Array object.
			ToLua.Push(L, (System.Array)o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int WriteAllText(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// Two arguments pass a null encoding and false. Three supply the encoding but
				// still pass false. Only the four-argument form sets the last flag, so
				// WriteAllText(p, s) becomes WriteAllText(p, s, null, false).
				bool o = Core.FileTool.WriteAllText(arg0, arg1, null, false);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// The third value must be a System.Text.Encoding object; any other value,
				// including a string, raises an error.
				System.Text.Encoding arg2 = (System.Text.Encoding)ToLua.CheckObject<System.Text.Encoding>(L, 3);
				bool o = Core.FileTool.WriteAllText(arg0, arg1, arg2, false);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else if (count == 4)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				System.Text.Encoding arg2 = (System.Text.Encoding)ToLua.CheckObject<System.Text.Encoding>(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				bool o = Core.FileTool.WriteAllText(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.WriteAllText");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadAllText(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				string arg0 = ToLua.CheckString(L, 1);
				// One argument passes a null encoding, and the text FileTool returns is pushed as
				// a Lua string.
				string o = Core.FileTool.ReadAllText(arg0, null);
				LuaDLL.lua_pushstring(L, o);
				result = 1;
			}
			else if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				System.Text.Encoding arg1 = (System.Text.Encoding)ToLua.CheckObject<System.Text.Encoding>(L, 2);
				string o = Core.FileTool.ReadAllText(arg0, arg1);
				LuaDLL.lua_pushstring(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.ReadAllText");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileContent(IntPtr L)
	{
		int result;
		try
		{
			// Exactly two string arguments are required; this method has no optional parameter.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			string o = Core.FileTool.GetFileContent(arg0, arg1);
			LuaDLL.lua_pushstring(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CopyFullPath(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// When the third argument is omitted, true is passed for it, as in Copy below.
				bool o = Core.FileTool.CopyFullPath(arg0, arg1, true);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				bool o = Core.FileTool.CopyFullPath(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.CopyFullPath");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Copy(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// Copy(a, b) becomes Copy(a, b, true); a third argument must be a boolean.
				bool o = Core.FileTool.Copy(arg0, arg1, true);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
				bool o = Core.FileTool.Copy(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.Copy");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Move(IntPtr L)
	{
		int result;
		try
		{
			// Move takes exactly two strings and pushes the boolean FileTool returns.
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			bool o = Core.FileTool.Move(arg0, arg1);
			LuaDLL.lua_pushboolean(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReplaceExt(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			string arg2 = ToLua.CheckString(L, 3);
			Core.FileTool.ReplaceExt(arg0, arg1, arg2);
			// Nothing is pushed, so returning 0 tells Lua the call yields no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int MoveFolderTo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			Core.FileTool.MoveFolderTo(arg0, arg1);
			// Like ReplaceExt, this returns no values to Lua; an exception is the only way it
			// reports a problem.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Compress(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// Without a third argument the progress parameter is null.
				Core.FileTool.Compress(arg0, arg1, null);
				result = 0;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// A third argument must be a CodeProgress object; other values raise an error.
				CodeProgress arg2 = (CodeProgress)ToLua.CheckObject<CodeProgress>(L, 3);
				Core.FileTool.Compress(arg0, arg1, arg2);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.Compress");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DeCompressedBytesAndSave(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// The two-argument form passes null for the progress parameter, as in Compress.
				Core.FileTool.DeCompressedBytesAndSave(arg0, arg1, null);
				result = 0;
			}
			else if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				CodeProgress arg2 = (CodeProgress)ToLua.CheckObject<CodeProgress>(L, 3);
				Core.FileTool.DeCompressedBytesAndSave(arg0, arg1, arg2);
				result = 0;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to method: Core.FileTool.DeCompressedBytesAndSave");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReadBytesByAllFiles(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// CheckDelegate turns the Lua function in position 2 into an Action<byte[]>, so
			// FileTool can call back into the script with byte arrays.
			System.Action<byte[]> arg1 = (System.Action<byte[]>)ToLua.CheckDelegate<System.Action<byte[]>>(L, 2);
			Core.FileTool.ReadBytesByAllFiles(arg0, arg1);
			// No values are returned; data reaches Lua only through the callback.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_utf8(IntPtr L)
	{
		int result;
		try
		{
			// The static field is read on each access, so Lua sees its value at that moment rather
			// than one taken at registration.
			ToLua.PushObject(L, Core.FileTool.utf8);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
