// Stand-in for tolua's ToLua, TypeChecker, TypeTraits, StackTraits and DelegateTraits: moving values
// between the Lua stack and C#. A C# object goes to Lua as a full userdata holding its id in a table of
// live objects; the userdata's metatable is its class table (or the nearest registered base). An enum
// value is such a userdata too (one per value, so == holds); an int64 is a number, or its decimal
// string past 2^53; byte[] is a Lua string; Vector2/3/4, Quaternion and Color are tables.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        const int Magic = 0x546F4C75;
        static readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        static readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        static readonly Dictionary<object, object> enums = new Dictionary<object, object>();
        static int nextId;

        public static void Push(IntPtr L, object o)
        {
            if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null))
            {
                LuaDLL.lua_pushnil(L);
            }
            else if (o is string)
            {
                LuaDLL.lua_pushstring(L, (string)o);
            }
            else if (o is bool)
            {
                LuaDLL.lua_pushboolean(L, (bool)o);
            }
            else if (o is long || o is ulong)
            {
                LuaDLL.tolua_pushint64(L, o is long ? (long)o : (long)(ulong)o);
            }
            else if (o is char)
            {
                LuaDLL.lua_pushnumber(L, (char)o);
            }
            else if (o.GetType().IsPrimitive && o is IConvertible)
            {
                LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
            }
            else if (o is byte[])
            {
                LuaDLL.lua_pushbytes(L, (byte[])o);
            }
            else if (o is LuaBaseRef)
            {
                ((LuaBaseRef)o).PushRef(L);
            }
            else if (o is Vector2)
            {
                Vector2 v = (Vector2)o;
                PushStruct(L, "Vector2", "xy", v.x, v.y);
            }
            else if (o is Vector3)
            {
                Vector3 v = (Vector3)o;
                PushStruct(L, "Vector3", "xyz", v.x, v.y, v.z);
            }
            else if (o is Vector4)
            {
                Vector4 v = (Vector4)o;
                PushStruct(L, "Vector4", "xyzw", v.x, v.y, v.z, v.w);
            }
            else if (o is Quaternion)
            {
                Quaternion q = (Quaternion)o;
                PushStruct(L, "Quaternion", "xyzw", q.x, q.y, q.z, q.w);
            }
            else if (o is Color)
            {
                Color c = (Color)o;
                PushStruct(L, "Color", "rgba", c.r, c.g, c.b, c.a);
            }
            else if (o is LayerMask)
            {
                PushLayerMask(L, (LayerMask)o);
            }
            else
            {
                PushObject(L, o);
            }
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            Push(L, o);
        }

        public static void PushLayerMask(IntPtr L, LayerMask mask)
        {
            LuaDLL.lua_pushnumber(L, mask.value);
        }

        /// <summary>Pushes the object's userdata: the same one while Lua holds it, a new one after Lua dropped it.</summary>
        public static void PushObject(IntPtr L, object o)
        {
            if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null))
            {
                LuaDLL.lua_pushnil(L);
                return;
            }
            if (o is Enum)
            {
                object box;
                if (!enums.TryGetValue(o, out box))
                {
                    enums[o] = box = o;
                }
                o = box;
            }
            LuaState state = LuaState.Get(L);
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, state.uboxRef);
            int id;
            if (ids.TryGetValue(o, out id))
            {
                LuaDLL.lua_rawgeti(L, -1, id);
                if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TUSERDATA)
                {
                    LuaDLL.lua_remove(L, -2);
                    return;
                }
                LuaDLL.lua_pop(L, 1);
            }
            id = ++nextId;
            objects[id] = o;
            ids[o] = id;
            IntPtr p = LuaDLL.lua_newuserdata(L, (IntPtr)8);
            Marshal.WriteInt32(p, id);
            Marshal.WriteInt32(p, 4, Magic);
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, state.MetaRef(o.GetType()));
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_pushvalue(L, -1);
            LuaDLL.lua_rawseti(L, -3, id);
            LuaDLL.lua_remove(L, -2);
        }

        static int IdOf(IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TUSERDATA || (long)LuaDLL.lua_objlen(L, pos) != 8)
            {
                return 0;
            }
            IntPtr p = LuaDLL.lua_touserdata(L, pos);
            return Marshal.ReadInt32(p, 4) == Magic ? Marshal.ReadInt32(p) : 0;
        }

        /// <summary>__gc of every object userdata: the object leaves the table of live objects.</summary>
        internal static int GcObject(IntPtr L)
        {
            int id = IdOf(L, 1);
            object o;
            if (id != 0 && objects.TryGetValue(id, out o))
            {
                objects.Remove(id);
                int current;
                if (ids.TryGetValue(o, out current) && current == id)
                {
                    ids.Remove(o);
                }
            }
            return 0;
        }

        /// <summary>__index of objects whose class is not registered: arrays give Length and their items (from 0).</summary>
        internal static int ObjIndex(IntPtr L)
        {
            Array a = ToObject(L, 1) as Array;
            if (a != null && LuaDLL.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
            {
                Push(L, a.GetValue((int)LuaDLL.lua_tonumber(L, 2)));
            }
            else if (a != null && LuaDLL.lua_tostring(L, 2) == "Length")
            {
                LuaDLL.lua_pushnumber(L, a.Length);
            }
            else
            {
                LuaDLL.lua_pushnil(L);
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            if (o == null && LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_pushstring(L, ".name");
                LuaDLL.lua_rawget(L, 1);
                return 1;
            }
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        public static object ToObject(IntPtr L, int pos)
        {
            int id = IdOf(L, pos);
            object o;
            return id != 0 && objects.TryGetValue(id, out o) ? o : null;
        }

        public static object ToVarObject(IntPtr L, int pos)
        {
            switch (LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.LUA_TNUMBER:
                    return LuaDLL.lua_tonumber(L, pos);
                case LuaTypes.LUA_TSTRING:
                    return LuaDLL.lua_tostring(L, pos);
                case LuaTypes.LUA_TBOOLEAN:
                    return LuaDLL.lua_toboolean(L, pos);
                case LuaTypes.LUA_TTABLE:
                    return new LuaTable(Ref(L, pos), LuaState.Get(L));
                case LuaTypes.LUA_TFUNCTION:
                    return new LuaFunction(Ref(L, pos), LuaState.Get(L));
                default:
                    return ToObject(L, pos);
            }
        }

        static int Ref(IntPtr L, int pos)
        {
            LuaDLL.lua_pushvalue(L, pos);
            return LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
        }

        public static string ToString(IntPtr L, int pos)
        {
            return LuaDLL.lua_tostring(L, pos) ?? ToObject(L, pos) as string;
        }

        public static object[] ToParamsObject(IntPtr L, int pos, int count)
        {
            object[] list = new object[Math.Max(count, 0)];
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = ToVarObject(L, pos + i);
            }
            return list;
        }

        public static string[] ToStringArray(IntPtr L, int pos)
        {
            return CheckStringArray(L, pos);
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        public static object CheckObject(IntPtr L, int pos, Type t)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (lt == LuaTypes.LUA_TNIL && !t.IsValueType)
            {
                return null;
            }
            object o = ToObject(L, pos);
            if (o != null && t.IsInstanceOfType(o))
            {
                return o;
            }
            if (t.IsEnum && lt == LuaTypes.LUA_TNUMBER)
            {
                return Enum.ToObject(t, (long)LuaDLL.lua_tonumber(L, pos));
            }
            throw LuaDLL.ArgError(L, pos, t.FullName);
        }

        public static object CheckObject<T>(IntPtr L, int pos)
        {
            return CheckObject(L, pos, typeof(T));
        }

        public static string CheckString(IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (lt == LuaTypes.LUA_TNIL)
            {
                return null;
            }
            if (lt != LuaTypes.LUA_TSTRING && lt != LuaTypes.LUA_TNUMBER)
            {
                throw LuaDLL.ArgError(L, pos, "string");
            }
            return LuaDLL.lua_tostring(L, pos);
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            return lt == LuaTypes.LUA_TSTRING ? LuaDLL.lua_tobytes(L, pos) : (byte[])CheckObject(L, pos, typeof(byte[]));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (lt == LuaTypes.LUA_TFUNCTION)
            {
                return new LuaFunction(Ref(L, pos), LuaState.Get(L));
            }
            if (lt != LuaTypes.LUA_TNIL)
            {
                throw LuaDLL.ArgError(L, pos, "function");
            }
            return null;
        }

        public static LuaTable CheckLuaTable(IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (lt == LuaTypes.LUA_TTABLE)
            {
                return new LuaTable(Ref(L, pos), LuaState.Get(L));
            }
            if (lt != LuaTypes.LUA_TNIL)
            {
                throw LuaDLL.ArgError(L, pos, "table");
            }
            return null;
        }

        /// <summary>A Lua function becomes a delegate of T through DelegateTraits (DelegateFactory); a pushed delegate comes back as it was.</summary>
        public static Delegate CheckDelegate<T>(IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) == LuaTypes.LUA_TFUNCTION)
            {
                return DelegateTraits<T>.Create(CheckLuaFunction(L, pos));
            }
            return (Delegate)CheckObject(L, pos, typeof(T));
        }

        public static Delegate CheckDelegate(Type t, IntPtr L, int pos)
        {
            if (LuaDLL.lua_type(L, pos) == LuaTypes.LUA_TFUNCTION)
            {
                return DelegateFactory.CreateDelegate(t, CheckLuaFunction(L, pos));
            }
            return (Delegate)CheckObject(L, pos, t);
        }

        public static T? CheckNullable<T>(IntPtr L, int pos) where T : struct
        {
            return (T?)CheckValue(L, pos, typeof(T?));
        }

        public static Type CheckMonoType(IntPtr L, int pos)
        {
            return (Type)CheckObject(L, pos, typeof(Type));
        }

        public static object[] CheckObjectArray(IntPtr L, int pos)
        {
            return (object[])CheckArray(L, pos, typeof(object[]));
        }

        public static string[] CheckStringArray(IntPtr L, int pos)
        {
            return (string[])CheckArray(L, pos, typeof(string[]));
        }

        /// <summary>A Lua table (items 1..n) or a pushed array as an array of the given type.</summary>
        static Array CheckArray(IntPtr L, int pos, Type arrayType)
        {
            if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TTABLE)
            {
                return (Array)CheckObject(L, pos, arrayType);
            }
            pos = Abs(L, pos);
            Type elem = arrayType.GetElementType();
            Array a = Array.CreateInstance(elem, (int)LuaDLL.lua_objlen(L, pos));
            for (int i = 0; i < a.Length; i++)
            {
                LuaDLL.lua_rawgeti(L, pos, i + 1);
                a.SetValue(CheckValue(L, -1, elem), i);
                LuaDLL.lua_pop(L, 1);
            }
            return a;
        }

        /// <summary>The value at pos as type t, or a LuaException saying what was expected.</summary>
        public static object CheckValue(IntPtr L, int pos, Type t)
        {
            Type u = Nullable.GetUnderlyingType(t);
            if (u != null)
            {
                return LuaDLL.lua_type(L, pos) <= LuaTypes.LUA_TNIL ? null : CheckValue(L, pos, u);
            }
            if (t == typeof(object))
            {
                return ToVarObject(L, pos);
            }
            if (t == typeof(string))
            {
                return CheckString(L, pos);
            }
            if (t == typeof(bool))
            {
                return LuaDLL.luaL_checkboolean(L, pos);
            }
            if (t == typeof(long) || t == typeof(ulong))
            {
                long n = LuaDLL.tolua_checkint64(L, pos);
                return t == typeof(long) ? (object)n : (ulong)n;
            }
            if (t == typeof(char))
            {
                return (char)LuaDLL.luaL_checknumber(L, pos);
            }
            if (t.IsPrimitive)
            {
                double d = LuaDLL.luaL_checknumber(L, pos);
                return Convert.ChangeType(t == typeof(float) || t == typeof(double) ? d : Math.Truncate(d), t);
            }
            if (t == typeof(byte[]))
            {
                return CheckByteBuffer(L, pos);
            }
            if (t == typeof(LuaFunction))
            {
                return CheckLuaFunction(L, pos);
            }
            if (t == typeof(LuaTable))
            {
                return CheckLuaTable(L, pos);
            }
            if (typeof(Delegate).IsAssignableFrom(t) && LuaDLL.lua_type(L, pos) == LuaTypes.LUA_TFUNCTION)
            {
                return DelegateFactory.CreateDelegate(t, CheckLuaFunction(L, pos));
            }
            if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Quaternion) || t == typeof(Color))
            {
                if (LuaDLL.lua_type(L, pos) != LuaTypes.LUA_TTABLE)
                {
                    throw LuaDLL.ArgError(L, pos, t.Name);
                }
                Vector4 v = ToStruct(L, pos, t == typeof(Color) ? "rgba" : "xyzw");
                if (t == typeof(Vector2))
                {
                    return (Vector2)v;
                }
                if (t == typeof(Vector3))
                {
                    return (Vector3)v;
                }
                if (t == typeof(Quaternion))
                {
                    return new Quaternion(v.x, v.y, v.z, v.w);
                }
                return t == typeof(Color) ? (object)new Color(v.x, v.y, v.z, v.w) : v;
            }
            if (t == typeof(LayerMask))
            {
                return ToLayerMask(L, pos);
            }
            if (t.IsArray)
            {
                return CheckArray(L, pos, t);
            }
            return CheckObject(L, pos, t);
        }

        public static Vector2 ToVector2(IntPtr L, int pos)
        {
            return ToStruct(L, pos, "xy");
        }

        public static Vector3 ToVector3(IntPtr L, int pos)
        {
            return ToStruct(L, pos, "xyz");
        }

        public static Quaternion ToQuaternion(IntPtr L, int pos)
        {
            Vector4 v = ToStruct(L, pos, "xyzw");
            return new Quaternion(v.x, v.y, v.z, v.w);
        }

        public static Color ToColor(IntPtr L, int pos)
        {
            Vector4 v = ToStruct(L, pos, "rgba");
            return new Color(v.x, v.y, v.z, v.w);
        }

        public static LayerMask ToLayerMask(IntPtr L, int pos)
        {
            return (int)LuaDLL.lua_tonumber(L, pos);
        }

        /// <summary>Up to four number fields named by the letters of keys, from a table; zero elsewhere.</summary>
        static Vector4 ToStruct(IntPtr L, int pos, string keys)
        {
            Vector4 v = new Vector4();
            if (LuaDLL.lua_type(L, pos) == LuaTypes.LUA_TTABLE)
            {
                pos = Abs(L, pos);
                for (int i = 0; i < keys.Length; i++)
                {
                    LuaDLL.lua_pushstring(L, keys.Substring(i, 1));
                    LuaDLL.lua_rawget(L, pos);
                    v[i] = (float)LuaDLL.lua_tonumber(L, -1);
                    LuaDLL.lua_pop(L, 1);
                }
            }
            return v;
        }

        /// <summary>A table of number fields; its metatable is the global table of that name when Lua has one (tolua's Vector3.lua...).</summary>
        static void PushStruct(IntPtr L, string meta, string keys, params float[] values)
        {
            LuaDLL.lua_createtable(L, 0, keys.Length);
            for (int i = 0; i < keys.Length; i++)
            {
                LuaDLL.lua_pushstring(L, keys.Substring(i, 1));
                LuaDLL.lua_pushnumber(L, values[i]);
                LuaDLL.lua_rawset(L, -3);
            }
            LuaDLL.lua_pushstring(L, meta);
            LuaDLL.lua_rawget(L, LuaDLL.LUA_GLOBALSINDEX);
            if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_setmetatable(L, -2);
            }
            else
            {
                LuaDLL.lua_pop(L, 1);
            }
        }

        static int Abs(IntPtr L, int pos)
        {
            return pos < 0 && pos > LuaDLL.LUA_REGISTRYINDEX ? LuaDLL.lua_gettop(L) + pos + 1 : pos;
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return TypeTraits<T1>.Check(L, pos) && TypeTraits<T2>.Check(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2>(L, pos) && TypeTraits<T3>.Check(L, pos + 2);
        }

        public static bool CheckParamsType<T>(IntPtr L, int begin, int count)
        {
            for (int i = 0; i < count; i++)
            {
                if (!TypeTraits<T>.Check(L, begin + i))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            object o = ToLua.ToObject(L, pos);
            return o != null && o.GetType() == t;
        }

        public static bool CheckDelegateType(Type t, IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            return lt == LuaTypes.LUA_TNIL || lt == LuaTypes.LUA_TFUNCTION || t.IsInstanceOfType(ToLua.ToObject(L, pos));
        }

        /// <summary>Whether the value at pos can be read as type t (nil counts for reference and nullable types).</summary>
        public static bool CheckType(Type t, IntPtr L, int pos)
        {
            LuaTypes lt = LuaDLL.lua_type(L, pos);
            if (t == typeof(object))
            {
                return lt != LuaTypes.LUA_TNONE;
            }
            Type u = Nullable.GetUnderlyingType(t);
            if (lt == LuaTypes.LUA_TNIL)
            {
                return u != null || !t.IsValueType;
            }
            t = u ?? t;
            if (t == typeof(string))
            {
                return lt == LuaTypes.LUA_TSTRING;
            }
            if (t == typeof(bool))
            {
                return lt == LuaTypes.LUA_TBOOLEAN;
            }
            if (t.IsPrimitive || t == typeof(LayerMask))
            {
                return lt == LuaTypes.LUA_TNUMBER || ((t == typeof(long) || t == typeof(ulong)) && lt == LuaTypes.LUA_TSTRING);
            }
            if (t == typeof(byte[]))
            {
                return lt == LuaTypes.LUA_TSTRING || t.IsInstanceOfType(ToLua.ToObject(L, pos));
            }
            if (t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t))
            {
                return CheckDelegateType(t, L, pos);
            }
            if (t == typeof(LuaTable) || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Vector4) || t == typeof(Quaternion) || t == typeof(Color))
            {
                return lt == LuaTypes.LUA_TTABLE;
            }
            return (t.IsArray && lt == LuaTypes.LUA_TTABLE) || t.IsInstanceOfType(ToLua.ToObject(L, pos));
        }
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => TypeChecker.CheckType(typeof(T), L, pos);

        public static void Init(Func<IntPtr, int, bool> check)
        {
            if (check != null)
            {
                Check = check;
            }
        }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, value) => ToLua.Push(L, value);
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.CheckValue(L, pos, typeof(T));
    }

    public static class DelegateTraits<T>
    {
        static DelegateFactory.DelegateCreate create;

        public static void Init(DelegateFactory.DelegateCreate func)
        {
            create = func;
        }

        public static Delegate Create(LuaFunction func)
        {
            return DelegateFactory.CreateDelegate(typeof(T), func);
        }

        public static Delegate Create(LuaFunction func, LuaTable self)
        {
            return create != null ? create(func, self, true) : DelegateFactory.CreateDelegate(typeof(T), func, self);
        }
    }
}
