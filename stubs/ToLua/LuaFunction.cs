// Stand-in for tolua's LuaBaseRef, LuaFunction, LuaTable, LuaDelegate and LuaException: C# handles on
// Lua values (registry references). LuaFunction calls run under lua_pcall; a Lua error comes back as a
// LuaException.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string msg, Exception e = null, int skip = 1) : base(msg, e)
        {
        }
    }

    public abstract class LuaBaseRef : IDisposable
    {
        public int reference = -1;
        protected LuaState luaState;
        protected int count = 1;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        public bool IsAlive
        {
            get { return reference > 0 && luaState.GetL() != IntPtr.Zero; }
        }

        public LuaState GetLuaState()
        {
            return luaState;
        }

        public virtual void Dispose()
        {
            if (--count > 0)
            {
                return;
            }
            if (IsAlive)
            {
                LuaDLL.luaL_unref(luaState.GetL(), LuaDLL.LUA_REGISTRYINDEX, reference);
            }
            reference = -1;
        }

        /// <summary>The state's pointer; a LuaException once this handle or its state is gone.</summary>
        protected IntPtr AliveL()
        {
            if (!IsAlive)
            {
                throw new LuaException("the Lua value is disposed or its state closed");
            }
            return luaState.GetL();
        }

        internal void PushRef(IntPtr L)
        {
            LuaDLL.lua_rawgeti(L, LuaDLL.LUA_REGISTRYINDEX, reference);
        }

        /// <summary>The address of the Lua value, the same for every handle on it.</summary>
        internal IntPtr ToPointer()
        {
            IntPtr L = AliveL();
            PushRef(L);
            IntPtr p = LuaDLL.lua_topointer(L, -1);
            LuaDLL.lua_pop(L, 1);
            return p;
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> calls = new Stack<int>();
        int result;

        public LuaFunction(int reference, LuaState state) : base(reference, state)
        {
        }

        IntPtr L
        {
            get { return luaState.GetL(); }
        }

        /// <summary>Pushes the error handler and the function; the arguments follow, then PCall.</summary>
        public int BeginPCall()
        {
            IntPtr L = AliveL();
            LuaDLL.lua_checkstack(L, 32);
            int top = LuaDLL.lua_gettop(L);
            luaState.PushTraceback();
            PushRef(L);
            calls.Push(top);
            return top;
        }

        public void PCall()
        {
            int top = calls.Peek();
            if (LuaDLL.lua_pcall(L, LuaDLL.lua_gettop(L) - top - 2, LuaDLL.LUA_MULTRET, top + 1) != 0)
            {
                string error = LuaState.ErrorText(L);
                EndPCall();
                throw new LuaException(error);
            }
            result = top + 2;
        }

        public void EndPCall()
        {
            if (calls.Count > 0)
            {
                LuaDLL.lua_settop(L, calls.Pop());
            }
        }

        public void Push(object o)
        {
            ToLua.Push(L, o);
        }

        public void PushSealed<T>(T o)
        {
            ToLua.Push(L, o);
        }

        public void PushArgs(object[] args)
        {
            for (int i = 0; args != null && i < args.Length; i++)
            {
                ToLua.Push(L, args[i]);
            }
        }

        public double CheckNumber()
        {
            return Result(pos => LuaDLL.luaL_checknumber(L, pos));
        }

        public bool CheckBoolean()
        {
            return Result(pos => LuaDLL.luaL_checkboolean(L, pos));
        }

        public string CheckString()
        {
            return Result(pos => ToLua.CheckString(L, pos));
        }

        public byte[] CheckByteBuffer()
        {
            return Result(pos => ToLua.CheckByteBuffer(L, pos));
        }

        public object CheckObject(Type t)
        {
            return Result(pos => ToLua.CheckObject(L, pos, t));
        }

        public T CheckValue<T>()
        {
            return Result(pos => StackTraits<T>.Check(L, pos));
        }

        /// <summary>Reads the next result of the last PCall; a wrong one ends the call before it throws.</summary>
        T Result<T>(Func<int, T> read)
        {
            try
            {
                return read(result++);
            }
            catch
            {
                EndPCall();
                throw;
            }
        }

        public void Call()
        {
            BeginPCall();
            PCall();
            EndPCall();
        }

        public void Call<T1>(T1 arg1)
        {
            BeginPCall();
            Push(arg1);
            PCall();
            EndPCall();
        }

        /// <summary>Calls with the arguments and returns every result.</summary>
        public object[] Call(params object[] args)
        {
            BeginPCall();
            PushArgs(args);
            PCall();
            object[] results = ToLua.ToParamsObject(L, result, LuaDLL.lua_gettop(L) - result + 1);
            EndPCall();
            return results;
        }

        public R Invoke<T1, T2, T3, R>(T1 arg1, T2 arg2, T3 arg3)
        {
            BeginPCall();
            Push(arg1);
            Push(arg2);
            Push(arg3);
            PCall();
            return End<R>();
        }

        R End<R>()
        {
            R ret = CheckValue<R>();
            EndPCall();
            return ret;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state)
        {
        }

        public object this[string key]
        {
            get { return Get(key); }
            set { Set(key, value); }
        }

        public object this[int key]
        {
            get { return Get(key); }
            set { Set(key, value); }
        }

        public int Length
        {
            get
            {
                IntPtr L = AliveL();
                PushRef(L);
                int n = (int)LuaDLL.lua_objlen(L, -1);
                LuaDLL.lua_pop(L, 1);
                return n;
            }
        }

        object Get(object key)
        {
            IntPtr L = AliveL();
            PushRef(L);
            ToLua.Push(L, key);
            LuaDLL.lua_rawget(L, -2);
            object o = ToLua.ToVarObject(L, -1);
            LuaDLL.lua_pop(L, 2);
            return o;
        }

        void Set(object key, object value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            IntPtr L = AliveL();
            PushRef(L);
            ToLua.Push(L, key);
            ToLua.Push(L, value);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
        }
    }

    /// <summary>The target of a delegate made from a Lua function (DelegateFactory's *_Event classes derive from it).</summary>
    public class LuaDelegate
    {
        public LuaFunction func = null;
        public LuaTable self = null;
        public MethodInfo method = null;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }
}
