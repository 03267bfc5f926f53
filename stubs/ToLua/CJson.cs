// Stand-in for lua-cjson, which tolua links into its Lua library (Debian's liblua5.1 has no cjson):
// the cjson table with encode, decode and null, written over System.Text.Json.
using System;
using System.IO;
using System.Text.Json;

namespace LuaInterface
{
    static class CJson
    {
        /// <summary>Puts the cjson table into package.loaded, where require "cjson" finds it.</summary>
        internal static void Open(LuaState state)
        {
            IntPtr L = state.GetL();
            LuaDLL.lua_pushstring(L, "package");
            LuaDLL.lua_rawget(L, LuaDLL.LUA_GLOBALSINDEX);
            LuaDLL.lua_pushstring(L, "loaded");
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_pushstring(L, "cjson");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "encode");
            state.PushFunction(Encode);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "decode");
            state.PushFunction(Decode);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pushstring(L, "null");
            LuaDLL.lua_pushlightuserdata(L, IntPtr.Zero);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 2);
        }

        static int Encode(IntPtr L)
        {
            ToLua.CheckArgsCount(L, 1);
            MemoryStream stream = new MemoryStream();
            using (Utf8JsonWriter writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
            {
                Write(writer, L, 1, 0);
            }
            LuaDLL.lua_pushbytes(L, stream.ToArray());
            return 1;
        }

        static void Write(Utf8JsonWriter writer, IntPtr L, int pos, int depth)
        {
            if (depth > 1000)
            {
                throw new LuaException("Cannot serialise, excessive nesting");
            }
            switch (LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.LUA_TNIL:
                case LuaTypes.LUA_TLIGHTUSERDATA:
                    writer.WriteNullValue();
                    break;
                case LuaTypes.LUA_TBOOLEAN:
                    writer.WriteBooleanValue(LuaDLL.lua_toboolean(L, pos));
                    break;
                case LuaTypes.LUA_TNUMBER:
                    double d = LuaDLL.lua_tonumber(L, pos);
                    if (d == Math.Floor(d) && Math.Abs(d) < 1e15)
                    {
                        writer.WriteNumberValue((long)d);
                    }
                    else
                    {
                        writer.WriteNumberValue(d);
                    }
                    break;
                case LuaTypes.LUA_TSTRING:
                    writer.WriteStringValue(LuaDLL.lua_tostring(L, pos));
                    break;
                case LuaTypes.LUA_TTABLE:
                    WriteTable(writer, L, pos < 0 ? LuaDLL.lua_gettop(L) + pos + 1 : pos, depth);
                    break;
                default:
                    throw new LuaException("Cannot serialise " + LuaDLL.luaL_typename(L, pos));
            }
        }

        /// <summary>A table whose keys are exactly 1..n is an array; any other non-empty table an object.</summary>
        static void WriteTable(Utf8JsonWriter writer, IntPtr L, int pos, int depth)
        {
            LuaDLL.lua_checkstack(L, 8);
            int n = (int)LuaDLL.lua_objlen(L, pos);
            int count = 0;
            bool numeric = true;
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, pos) != 0)
            {
                count++;
                numeric &= LuaDLL.lua_type(L, -2) == LuaTypes.LUA_TNUMBER;
                LuaDLL.lua_pop(L, 1);
            }
            if (numeric && count == n && n > 0)
            {
                writer.WriteStartArray();
                for (int i = 1; i <= n; i++)
                {
                    LuaDLL.lua_rawgeti(L, pos, i);
                    Write(writer, L, -1, depth + 1);
                    LuaDLL.lua_pop(L, 1);
                }
                writer.WriteEndArray();
                return;
            }
            writer.WriteStartObject();
            LuaDLL.lua_pushnil(L);
            while (LuaDLL.lua_next(L, pos) != 0)
            {
                string key = LuaDLL.lua_tostring(L, -2);
                if (key == null)
                {
                    throw new LuaException("Cannot serialise table: key is a " + LuaDLL.luaL_typename(L, -2));
                }
                writer.WritePropertyName(key);
                Write(writer, L, -1, depth + 1);
                LuaDLL.lua_pop(L, 1);
            }
            writer.WriteEndObject();
        }

        static int Decode(IntPtr L)
        {
            ToLua.CheckArgsCount(L, 1);
            if (LuaDLL.lua_type(L, 1) != LuaTypes.LUA_TSTRING)
            {
                throw LuaDLL.ArgError(L, 1, "string");
            }
            using (JsonDocument doc = JsonDocument.Parse(LuaDLL.lua_tobytes(L, 1)))
            {
                Push(L, doc.RootElement);
            }
            return 1;
        }

        static void Push(IntPtr L, JsonElement e)
        {
            LuaDLL.lua_checkstack(L, 8);
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    LuaDLL.lua_newtable(L);
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        LuaDLL.lua_pushstring(L, p.Name);
                        Push(L, p.Value);
                        LuaDLL.lua_rawset(L, -3);
                    }
                    break;
                case JsonValueKind.Array:
                    LuaDLL.lua_createtable(L, e.GetArrayLength(), 0);
                    int i = 0;
                    foreach (JsonElement item in e.EnumerateArray())
                    {
                        Push(L, item);
                        LuaDLL.lua_rawseti(L, -2, ++i);
                    }
                    break;
                case JsonValueKind.String:
                    LuaDLL.lua_pushstring(L, e.GetString());
                    break;
                case JsonValueKind.Number:
                    LuaDLL.lua_pushnumber(L, e.GetDouble());
                    break;
                case JsonValueKind.True:
                case JsonValueKind.False:
                    LuaDLL.lua_pushboolean(L, e.ValueKind == JsonValueKind.True);
                    break;
                default:
                    LuaDLL.lua_pushlightuserdata(L, IntPtr.Zero);
                    break;
            }
        }
    }
}
