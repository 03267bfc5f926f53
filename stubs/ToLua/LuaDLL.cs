// Stand-in for tolua's LuaDLL: the Lua 5.1 C API (Debian's liblua5.1) and the tolua helpers the wraps call.
// No call here raises a Lua error: a failed check throws a LuaException, and luaL_throw/toluaL_exception
// only leave an error mark on the stack that the Lua side of every registered C# function raises.
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct Lua_Debug
    {
    }

    public class LuaDLL
    {
        const string LUADLL = "liblua5.1.so.0";
        public const int LUA_REGISTRYINDEX = -10000;
        public const int LUA_GLOBALSINDEX = -10002;
        public const int LUA_MULTRET = -1;
        // The mark a C# function leaves under its error message; it is a light userdata no Lua code can make.
        internal static readonly IntPtr ErrorMark = (IntPtr)0x7e4a11;

        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr luaL_newstate();
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_close(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_openlibs(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_gettop(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_settop(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_remove(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_insert(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_checkstack(IntPtr L, int extra);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern LuaTypes lua_type(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_isnumber(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern double lua_tonumber(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_toboolean")]
        static extern int lua_toboolean_(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_tolstring(IntPtr L, int idx, out IntPtr len);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_objlen(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_isuserdata(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_topointer(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnil(IntPtr L);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushnumber(IntPtr L, double number);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlstring(IntPtr L, byte[] str, IntPtr size);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushcclosure(IntPtr L, LuaCSFunction fn, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl, EntryPoint = "lua_pushboolean")]
        static extern void lua_pushboolean_(IntPtr L, int value);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_pushlightuserdata(IntPtr L, IntPtr p);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawget(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawgeti(IntPtr L, int idx, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_rawseti(IntPtr L, int idx, int n);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr lua_newuserdata(IntPtr L, IntPtr size);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_next(IntPtr L, int idx);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_loadbuffer(IntPtr L, byte[] buff, IntPtr size, string name);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LUADLL, CallingConvention = CallingConvention.Cdecl)]
        public static extern void luaL_unref(IntPtr L, int t, int reference);

        public static void lua_pop(IntPtr L, int n)
        {
            lua_settop(L, -n - 1);
        }

        public static void lua_newtable(IntPtr L)
        {
            lua_createtable(L, 0, 0);
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return lua_toboolean_(L, idx) != 0;
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            lua_pushboolean_(L, value ? 1 : 0);
        }

        public static void lua_pushinteger(IntPtr L, int n)
        {
            lua_pushnumber(L, n);
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null)
            {
                lua_pushnil(L);
                return;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(str);
            lua_pushlstring(L, bytes, (IntPtr)bytes.Length);
        }

        public static void lua_pushbytes(IntPtr L, byte[] bytes)
        {
            lua_pushlstring(L, bytes, (IntPtr)bytes.Length);
        }

        /// <summary>The bytes of a string (or number, as Lua prints it) without changing the slot; null otherwise.</summary>
        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            LuaTypes t = lua_type(L, idx);
            if (t != LuaTypes.LUA_TSTRING && t != LuaTypes.LUA_TNUMBER)
            {
                return null;
            }
            lua_pushvalue(L, idx);
            IntPtr len;
            IntPtr p = lua_tolstring(L, -1, out len);
            byte[] bytes = new byte[(int)len];
            Marshal.Copy(p, bytes, 0, bytes.Length);
            lua_pop(L, 1);
            return bytes;
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] bytes = lua_tobytes(L, idx);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        public static string luaL_typename(IntPtr L, int idx)
        {
            LuaTypes t = lua_type(L, idx);
            return t == LuaTypes.LUA_TNONE ? "no value" : t.ToString().Substring(5).ToLowerInvariant();
        }

        internal static LuaException ArgError(IntPtr L, int pos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, luaL_typename(L, pos)));
        }

        public static double luaL_checknumber(IntPtr L, int pos)
        {
            if (lua_isnumber(L, pos) == 0)
            {
                throw ArgError(L, pos, "number");
            }
            return lua_tonumber(L, pos);
        }

        public static bool luaL_checkboolean(IntPtr L, int pos)
        {
            if (lua_type(L, pos) != LuaTypes.LUA_TBOOLEAN)
            {
                throw ArgError(L, pos, "boolean");
            }
            return lua_toboolean(L, pos);
        }

        /// <summary>An int64 goes to Lua as a number while a double holds it exactly, else as its decimal string.</summary>
        public static void tolua_pushint64(IntPtr L, long n)
        {
            if (n >= -(1L << 53) && n <= (1L << 53))
            {
                lua_pushnumber(L, n);
            }
            else
            {
                lua_pushstring(L, n.ToString(CultureInfo.InvariantCulture));
            }
        }

        public static long tolua_checkint64(IntPtr L, int pos)
        {
            long n;
            LuaTypes t = lua_type(L, pos);
            if (t == LuaTypes.LUA_TNUMBER)
            {
                return (long)lua_tonumber(L, pos);
            }
            if (t == LuaTypes.LUA_TSTRING && long.TryParse(lua_tostring(L, pos), NumberStyles.Integer, CultureInfo.InvariantCulture, out n))
            {
                return n;
            }
            throw ArgError(L, pos, "int64");
        }

        /// <summary>Leaves the error mark and the message as the function's two results; the Lua side raises them.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            lua_pushlightuserdata(L, ErrorMark);
            lua_pushstring(L, message);
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return toluaL_exception(L, e, null, null);
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg = null)
        {
            bool missing = o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null);
            return luaL_throw(L, missing && msg != null ? msg : e.Message);
        }
    }
}
