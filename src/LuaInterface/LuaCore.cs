/*
 * Declares Lua interop enums, flag constants and Cdecl callback delegates; each LuaMask value is
 * built by shifting one left by the matching LuaHookFlag.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;

namespace LuaInterface
{
    /// <summary>
    /// Each member is a distinct power of two, so values can be combined; for example, After |
    /// Before gives 3.
    /// </summary>
    [Flags]
    public enum InjectType
    {
        None = 0,
        After = 1,
        Before = 2,
        Replace = 4,
        ReplaceWithPreInvokeBase = 8,
        ReplaceWithPostInvokeBase = 16,
    }

    public enum EventOp
    {
        None = 0,
        Add = 1,
        Sub = 2,
    }

    public enum LuaMask
    {
        /// <summary>
        /// Shifting by LUA_HOOKCALL, which is 0, gives 1; RET gives 2, LINE gives 4 and COUNT gives
        /// 8.
        /// </summary>
        LUA_MASKCALL = 1 << (int)LuaHookFlag.LUA_HOOKCALL,
        LUA_MASKRET = 1 << (int)LuaHookFlag.LUA_HOOKRET,
        LUA_MASKLINE = 1 << (int)LuaHookFlag.LUA_HOOKLINE,
        LUA_MASKCOUNT = 1 << (int)LuaHookFlag.LUA_HOOKCOUNT
    }

    public enum LuaHookFlag
    {
        LUA_HOOKCALL = 0,
        LUA_HOOKRET = 1,
        LUA_HOOKLINE = 2,
        LUA_HOOKCOUNT = 3,
        LUA_HOOKTAILRET = 4
    }

    public enum LuaThreadStatus
    {
        /// <summary>
        /// Numbering starts at 1, so LUA_ERRERR ends at 5.
        /// </summary>
        LUA_YIELD = 1,
        LUA_ERRRUN,
        LUA_ERRSYNTAX,
        LUA_ERRMEM,
        LUA_ERRERR,
    }

    public static class ToLuaFlags
    {
        public const int INDEX_ERROR = 1;
        public const int USE_INT64 = 1 << 1;
    }

    /// <summary>
    /// With the Cdecl convention, native code can call these delegates as C function pointers.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void LuaHookFunc(IntPtr L, ref Lua_Debug ar);   
}
