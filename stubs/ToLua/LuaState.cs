// Stand-in for tolua's LuaState: one Lua 5.1 state with its standard libraries, the class and module
// registration the wraps and LuaBinder use, and file loading through LuaFileUtils.
// Every C# function goes to Lua inside a small Lua wrapper that raises the error a failed call marks.
using System;
using System.Collections.Generic;
using System.Text;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        const string Boot = @"
local MARK, gc, objindex, tostr, loader = ...
local rawequal, rawget, rawset, setmetatable, error, type, tostring, gmatch = rawequal, rawget, rawset, setmetatable, error, type, tostring, string.gmatch
local G, getinfo = _G, debug.getinfo
local function where()
    local level = 3
    while true do
        local info = getinfo(level, 'Sl')
        if not info then return '' end
        if info.what ~= 'tail' and info.source ~= '=tolua' then
            return info.currentline > 0 and info.short_src .. ':' .. info.currentline .. ': ' or ''
        end
        level = level + 1
    end
end
local function check(a, ...)
    if rawequal(a, MARK) then error(where() .. (...), 0) end
    return a, ...
end
local function mk(f) return function(...) return check(f(...)) end end
local function class(T)
    T.__index = function(o, k)
        local C = T
        repeat
            local v = rawget(C, k)
            if v ~= nil then return v end
            v = rawget(rawget(C, '.get'), k)
            if v then return v(o) end
            C = rawget(C, '.base')
        until C == nil
    end
    T.__newindex = function(o, k, v)
        local C = T
        repeat
            local s = rawget(rawget(C, '.set'), k)
            if s then return s(o, v) end
            C = rawget(C, '.base')
        until C == nil
        if type(o) ~= 'table' then error('field or property ' .. tostring(k) .. ' does not exist or is read-only', 2) end
        rawset(o, k, v)
    end
    T.__gc = gc
    return setmetatable(T, T)
end
local function getpath(name)
    local v = G
    for k in gmatch(name, '[^%.]+') do
        if type(v) ~= 'table' and type(v) ~= 'userdata' then return nil end
        v = v[k]
    end
    return v
end
local function setpath(name, value)
    local t, key = G, nil
    for k in gmatch(name, '[^%.]+') do
        if key then t = t[key] end
        key = k
    end
    t[key] = value
end
table.insert(package.loaders, 2, mk(loader))
return mk, class, getpath, setpath, debug.traceback, { __index = mk(objindex), __gc = gc, __tostring = mk(tostr) }
";
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static readonly Dictionary<LuaCSFunction, LuaCSFunction> guards = new Dictionary<LuaCSFunction, LuaCSFunction>();
        static LuaState mainState;

        IntPtr L;
        internal int uboxRef, objMetaRef;
        int mkRef, classRef, getpathRef, setpathRef, tracebackRef;
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, Type> baseTypes = new Dictionary<Type, Type>();
        readonly Dictionary<Type, int> metaCache = new Dictionary<Type, int>();

        public LuaState()
        {
            L = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(L);
            states[L] = this;
            mainState = this;
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "v");
            RawSetField(-2, "__mode");
            LuaDLL.lua_setmetatable(L, -2);
            uboxRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);

            LoadBuffer(L, Encoding.UTF8.GetBytes(Boot), "=tolua");
            LuaDLL.lua_pushlightuserdata(L, LuaDLL.ErrorMark);
            LuaDLL.lua_pushcclosure(L, Guard(ToLua.GcObject), 0);
            LuaDLL.lua_pushcclosure(L, Guard(ToLua.ObjIndex), 0);
            LuaDLL.lua_pushcclosure(L, Guard(ToLua.op_ToString), 0);
            LuaDLL.lua_pushcclosure(L, Guard(Loader), 0);
            Call(5, 6);
            objMetaRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            tracebackRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            setpathRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            getpathRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            classRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            mkRef = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            BeginModule(null);
            BeginModule("LuaInterface");
            LuaInterface_EventObjectWrap.Register(this);
            EndModule();
            EndModule();
        }

        public IntPtr GetL()
        {
            return L;
        }

        public static LuaState Get(IntPtr ptr)
        {
            LuaState state;
            return states.TryGetValue(ptr, out state) ? state : mainState;
        }

        public void Start()
        {
        }

        public void DoString(string chunk, string chunkName = "LuaState.cs")
        {
            Run(Encoding.UTF8.GetBytes(chunk), chunkName);
        }

        public void DoFile(string fileName)
        {
            byte[] buffer = LuaFileUtils.Instance.ReadFile(fileName);
            if (buffer == null)
            {
                throw new LuaException("cannot open " + fileName);
            }
            Run(buffer, "@" + fileName);
        }

        public LuaFunction GetFunction(string name)
        {
            return PushPath(name) == LuaTypes.LUA_TFUNCTION ? new LuaFunction(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), this) : PopNull<LuaFunction>();
        }

        public LuaTable GetTable(string name)
        {
            return PushPath(name) == LuaTypes.LUA_TTABLE ? new LuaTable(LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX), this) : PopNull<LuaTable>();
        }

        public object this[string name]
        {
            get
            {
                PushPath(name);
                object o = ToLua.ToVarObject(L, -1);
                LuaDLL.lua_pop(L, 1);
                return o;
            }
            set
            {
                LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, setpathRef);
                LuaDLL.lua_pushstring(L, name);
                ToLua.Push(L, value);
                Call(2, 0);
            }
        }

        public void Dispose()
        {
            if (L != IntPtr.Zero)
            {
                IntPtr ptr = L;
                L = IntPtr.Zero;
                LuaDLL.lua_close(ptr);
                states.Remove(ptr);
                if (mainState == this)
                {
                    mainState = null;
                }
            }
            // As tolua: the loader goes with the state, the next state's client sets up its own.
            LuaFileUtils.Instance.Dispose();
        }

        public void BeginModule(string name)
        {
            if (name == null)
            {
                LuaDLL.lua_pushvalue(L, LuaDLL.LUA_GLOBALSINDEX);
                return;
            }
            RawGetField(-1, name);
            if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_newtable(L);
                LuaDLL.lua_pushvalue(L, -1);
                RawSetField(-3, name);
            }
        }

        public void EndModule()
        {
            LuaDLL.lua_pop(L, 1);
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            if (name == null)
            {
                name = t.Name;
                int tick = name.IndexOf('`');
                name = tick < 0 ? name : name.Substring(0, tick);
            }
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, classRef);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            RawSetField(-2, ".get");
            LuaDLL.lua_newtable(L);
            RawSetField(-2, ".set");
            LuaDLL.lua_pushstring(L, t.FullName);
            RawSetField(-2, ".name");
            Call(1, 1);
            LuaDLL.lua_pushvalue(L, -1);
            RawSetField(-3, name);
            LuaDLL.lua_pushvalue(L, -1);
            classRefs[t] = LuaDLL.luaL_ref(L, LuaDLL.LUA_REGISTRYINDEX);
            baseTypes[t] = baseType;
        }

        public void EndClass()
        {
            LuaDLL.lua_pop(L, 1);
            metaCache.Clear();
            foreach (KeyValuePair<Type, int> c in classRefs)
            {
                LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, c.Value);
                int baseRef = 0;
                for (Type b = baseTypes[c.Key]; b != null && !classRefs.TryGetValue(b, out baseRef); b = b.BaseType)
                {
                }
                if (baseRef != 0)
                {
                    LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, baseRef);
                }
                else
                {
                    LuaDLL.lua_pushnil(L);
                }
                RawSetField(-2, ".base");
                LuaDLL.lua_pop(L, 1);
            }
        }

        public void BeginEnum(Type t)
        {
            BeginClass(t, null);
            PushFunction(ToLua.op_ToString);
            RawSetField(-2, "__tostring");
        }

        public void EndEnum()
        {
            EndClass();
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushFunction(func);
            RawSetField(-2, name);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            RegAccessor(".get", name, get);
            RegAccessor(".set", name, set);
        }

        public void RegConstant(string name, double d)
        {
            LuaDLL.lua_pushnumber(L, d);
            RawSetField(-2, name);
        }

        void RegAccessor(string table, string name, LuaCSFunction func)
        {
            if (func != null)
            {
                RawGetField(-1, table);
                PushFunction(func);
                RawSetField(-2, name);
                LuaDLL.lua_pop(L, 1);
            }
        }

        /// <summary>Pushes func as a Lua function that raises the error the C# side marked.</summary>
        internal void PushFunction(LuaCSFunction func)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, mkRef);
            LuaDLL.lua_pushcclosure(L, Guard(func), 0);
            Call(1, 1);
        }

        /// <summary>The registry reference of the metatable for objects of type t: its class or the nearest registered base.</summary>
        internal int MetaRef(Type t)
        {
            int r;
            if (!metaCache.TryGetValue(t, out r))
            {
                r = objMetaRef;
                for (Type c = t; c != null; c = c.BaseType)
                {
                    int found;
                    if (classRefs.TryGetValue(c, out found))
                    {
                        r = found;
                        break;
                    }
                }
                metaCache[t] = r;
            }
            return r;
        }

        /// <summary>The registered function, kept alive, behind a catch that turns a .NET exception into a Lua error mark.</summary>
        static LuaCSFunction Guard(LuaCSFunction func)
        {
            LuaCSFunction g;
            if (!guards.TryGetValue(func, out g))
            {
                g = ptr =>
                {
                    try
                    {
                        return func(ptr);
                    }
                    catch (Exception e)
                    {
                        return LuaDLL.toluaL_exception(ptr, e);
                    }
                };
                guards[func] = g;
            }
            return g;
        }

        internal LuaTypes PushPath(string name)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, getpathRef);
            LuaDLL.lua_pushstring(L, name);
            Call(1, 1);
            return LuaDLL.lua_type(L, -1);
        }

        T PopNull<T>() where T : class
        {
            LuaDLL.lua_pop(L, 1);
            return null;
        }

        internal void PushTraceback()
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, tracebackRef);
        }

        /// <summary>Calls the function below nargs arguments in protected mode; a Lua error becomes a LuaException.</summary>
        internal void Call(int nargs, int nresults)
        {
            int func = LuaDLL.lua_gettop(L) - nargs;
            PushTraceback();
            LuaDLL.lua_insert(L, func);
            if (LuaDLL.lua_pcall(L, nargs, nresults, func) != 0)
            {
                string error = ErrorText(L);
                LuaDLL.lua_settop(L, func - 1);
                throw new LuaException(error);
            }
            LuaDLL.lua_remove(L, func);
        }

        internal static string ErrorText(IntPtr ptr)
        {
            return LuaDLL.lua_tostring(ptr, -1) ?? "(error object is a " + LuaDLL.luaL_typename(ptr, -1) + " value)";
        }

        static void LoadBuffer(IntPtr ptr, byte[] buffer, string chunkName)
        {
            int skip = buffer.Length >= 3 && buffer[0] == 0xEF && buffer[1] == 0xBB && buffer[2] == 0xBF ? 3 : 0;
            if (skip > 0)
            {
                byte[] rest = new byte[buffer.Length - skip];
                Array.Copy(buffer, skip, rest, 0, rest.Length);
                buffer = rest;
            }
            if (LuaDLL.luaL_loadbuffer(ptr, buffer, (IntPtr)buffer.Length, chunkName) != 0)
            {
                string error = ErrorText(ptr);
                LuaDLL.lua_pop(ptr, 1);
                throw new LuaException(error);
            }
        }

        void Run(byte[] buffer, string chunkName)
        {
            int top = LuaDLL.lua_gettop(L);
            LoadBuffer(L, buffer, chunkName);
            Call(0, LuaDLL.LUA_MULTRET);
            LuaDLL.lua_settop(L, top);
        }

        /// <summary>require's searcher: module a.b is the file a/b.lua that LuaFileUtils finds.</summary>
        static int Loader(IntPtr ptr)
        {
            string name = LuaDLL.lua_tostring(ptr, 1).Replace('.', '/');
            byte[] buffer = LuaFileUtils.Instance.ReadFile(name);
            if (buffer == null)
            {
                LuaDLL.lua_pushstring(ptr, "\n\tno file '" + name + "' in the LuaFileUtils search paths");
                return 1;
            }
            LoadBuffer(ptr, buffer, "@" + name + ".lua");
            return 1;
        }

        void RawSetField(int idx, string key)
        {
            int abs = idx < 0 && idx > LuaDLL.LUA_REGISTRYINDEX ? LuaDLL.lua_gettop(L) + idx + 1 : idx;
            LuaDLL.lua_pushstring(L, key);
            LuaDLL.lua_insert(L, -2);
            LuaDLL.lua_rawset(L, abs);
        }

        void RawGetField(int idx, string key)
        {
            int abs = idx < 0 && idx > LuaDLL.LUA_REGISTRYINDEX ? LuaDLL.lua_gettop(L) + idx + 1 : idx;
            LuaDLL.lua_pushstring(L, key);
            LuaDLL.lua_rawget(L, abs);
        }
    }
}
