using System;
using System.Collections.Generic;
using LuaInterface;

public partial class DelegateFactory
{
    public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

    public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
    static DelegateFactory factory = new DelegateFactory();
    static Dictionary<(Type, LuaState, IntPtr), Delegate> made = new Dictionary<(Type, LuaState, IntPtr), Delegate>();

    public static void Init()
    {
        made.Clear();
        Register();
    }

    /// <summary>One delegate of type t per Lua function, so that a handler made from it can be removed again.</summary>
    public static Delegate CreateDelegate(Type t, LuaFunction func = null)
    {
        if (func == null)
        {
            return Creator(t)(func, null, false);
        }
        (Type, LuaState, IntPtr) key = (t, func.GetLuaState(), func.ToPointer());
        Delegate d;
        if (!made.TryGetValue(key, out d))
        {
            made[key] = d = Creator(t)(func, null, false);
        }
        return d;
    }

    public static Delegate CreateDelegate(Type t, LuaFunction func, LuaTable self)
    {
        return Creator(t)(func, self, true);
    }

    static DelegateCreate Creator(Type t)
    {
        DelegateCreate create;
        if (!dict.TryGetValue(t, out create))
        {
            throw new LuaException(string.Format("Delegate {0} not register", t.FullName));
        }
        return create;
    }

    class System_Action_Event : LuaDelegate
    {
        public System_Action_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action System_Action(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            System_Action_Event target = new System_Action_Event(func);
            System.Action d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_Event target = new System_Action_Event(func, self);
            System.Action d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }

    void Push_System_Action(IntPtr L, System.Action o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_Events_UnityAction_Event : LuaDelegate
    {
        public UnityEngine_Events_UnityAction_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Events_UnityAction_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Events.UnityAction fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            UnityEngine.Events.UnityAction d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityEngine.Events.UnityAction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Events_UnityAction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    void Push_UnityEngine_Events_UnityAction(IntPtr L, UnityEngine.Events.UnityAction o)
    {
        ToLua.Push(L, o);
    }

    class System_Predicate_int_Event : LuaDelegate
    {
        public System_Predicate_int_Event(LuaFunction func) : base(func)
        {
        }

        public System_Predicate_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public bool Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    public System.Predicate<int> System_Predicate_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Predicate<int> fn = delegate(int param0) { return default(bool); };
            return fn;
        }

        if (!flag)
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);
            System.Predicate<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func, self);
            System.Predicate<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Predicate_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }

    void Push_System_Predicate_int(IntPtr L, System.Predicate<int> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_int_Event : LuaDelegate
    {
        public System_Action_int_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<int> System_Action_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<int> fn = delegate(int param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_int_Event target = new System_Action_int_Event(func);
            System.Action<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_int_Event target = new System_Action_int_Event(func, self);
            System.Action<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }

    void Push_System_Action_int(IntPtr L, System.Action<int> o)
    {
        ToLua.Push(L, o);
    }

    class System_Comparison_int_Event : LuaDelegate
    {
        public System_Comparison_int_Event(LuaFunction func) : base(func)
        {
        }

        public System_Comparison_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public int Call(int param0, int param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf(int param0, int param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    public System.Comparison<int> System_Comparison_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Comparison<int> fn = delegate(int param0, int param1) { return default(int); };
            return fn;
        }

        if (!flag)
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
            System.Comparison<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);
            System.Comparison<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Comparison_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }

    void Push_System_Comparison_int(IntPtr L, System.Comparison<int> o)
    {
        ToLua.Push(L, o);
    }

    class System_Func_int_int_Event : LuaDelegate
    {
        public System_Func_int_int_Event(LuaFunction func) : base(func)
        {
        }

        public System_Func_int_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public int Call(int param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf(int param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    public System.Func<int, int> System_Func_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Func<int, int> fn = delegate(int param0) { return default(int); };
            return fn;
        }

        if (!flag)
        {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func);
            System.Func<int, int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func, self);
            System.Func<int, int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Func_int_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<int, int>), L, pos);
    }

    void Push_System_Func_int_int(IntPtr L, System.Func<int, int> o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_Application_AdvertisingIdentifierCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Application_AdvertisingIdentifierCallback_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0, bool param1, string param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, bool param1, string param2)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.Application.AdvertisingIdentifierCallback UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Application.AdvertisingIdentifierCallback fn = delegate(string param0, bool param1, string param2) { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func);
            UnityEngine.Application.AdvertisingIdentifierCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_AdvertisingIdentifierCallback_Event target = new UnityEngine_Application_AdvertisingIdentifierCallback_Event(func, self);
            UnityEngine.Application.AdvertisingIdentifierCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), L, pos);
    }

    void Push_UnityEngine_Application_AdvertisingIdentifierCallback(IntPtr L, UnityEngine.Application.AdvertisingIdentifierCallback o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call()
        {
            func.BeginPCall();
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Application.LowMemoryCallback fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
            UnityEngine.Application.LowMemoryCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
            UnityEngine.Application.LowMemoryCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
    }

    void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_Application_LogCallback_Event : LuaDelegate
    {
        public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0, string param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Application.LogCallback fn = delegate(string param0, string param1, UnityEngine.LogType param2) { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
            UnityEngine.Application.LogCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
            UnityEngine.Application.LogCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
    }

    void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_bool_Event : LuaDelegate
    {
        public System_Action_bool_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(bool param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(bool param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<bool> System_Action_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<bool> fn = delegate(bool param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_bool_Event target = new System_Action_bool_Event(func);
            System.Action<bool> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_bool_Event target = new System_Action_bool_Event(func, self);
            System.Action<bool> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<bool>), L, pos);
    }

    void Push_System_Action_bool(IntPtr L, System.Action<bool> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_string_Event : LuaDelegate
    {
        public System_Action_string_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<string> System_Action_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<string> fn = delegate(string param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_string_Event target = new System_Action_string_Event(func);
            System.Action<string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_string_Event target = new System_Action_string_Event(func, self);
            System.Action<string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string>), L, pos);
    }

    void Push_System_Action_string(IntPtr L, System.Action<string> o)
    {
        ToLua.Push(L, o);
    }

    class System_Func_bool_Event : LuaDelegate
    {
        public System_Func_bool_Event(LuaFunction func) : base(func)
        {
        }

        public System_Func_bool_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public bool Call()
        {
            func.BeginPCall();
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    public System.Func<bool> System_Func_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Func<bool> fn = delegate() { return default(bool); };
            return fn;
        }

        if (!flag)
        {
            System_Func_bool_Event target = new System_Func_bool_Event(func);
            System.Func<bool> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Func_bool_Event target = new System_Func_bool_Event(func, self);
            System.Func<bool> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Func_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<bool>), L, pos);
    }

    void Push_System_Func_bool(IntPtr L, System.Func<bool> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
    {
        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.AsyncOperation param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.AsyncOperation param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.AsyncOperation> fn = delegate(UnityEngine.AsyncOperation param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func);
            System.Action<UnityEngine.AsyncOperation> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func, self);
            System.Action<UnityEngine.AsyncOperation> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AsyncOperation>), L, pos);
    }

    void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, System.Action<UnityEngine.AsyncOperation> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_int_object_string_Event : LuaDelegate
    {
        public System_Action_int_object_string_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_int_object_string_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0, object param1, string param2)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0, object param1, string param2)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<int, object, string> System_Action_int_object_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<int, object, string> fn = delegate(int param0, object param1, string param2) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_int_object_string_Event target = new System_Action_int_object_string_Event(func);
            System.Action<int, object, string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_int_object_string_Event target = new System_Action_int_object_string_Event(func, self);
            System.Action<int, object, string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_int_object_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int, object, string>), L, pos);
    }

    void Push_System_Action_int_object_string(IntPtr L, System.Action<int, object, string> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_float_Event : LuaDelegate
    {
        public System_Action_float_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_float_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(float param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(float param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<float> System_Action_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<float> fn = delegate(float param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_float_Event target = new System_Action_float_Event(func);
            System.Action<float> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_float_Event target = new System_Action_float_Event(func, self);
            System.Action<float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<float>), L, pos);
    }

    void Push_System_Action_float(IntPtr L, System.Action<float> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_int_object_Event : LuaDelegate
    {
        public System_Action_int_object_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_int_object_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0, object param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0, object param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<int, object> System_Action_int_object(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<int, object> fn = delegate(int param0, object param1) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_int_object_Event target = new System_Action_int_object_Event(func);
            System.Action<int, object> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_int_object_Event target = new System_Action_int_object_Event(func, self);
            System.Action<int, object> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_int_object(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int, object>), L, pos);
    }

    void Push_System_Action_int_object(IntPtr L, System.Action<int, object> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_GameObject_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.GameObject> System_Action_UnityEngine_GameObject(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.GameObject> fn = delegate(UnityEngine.GameObject param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func);
            System.Action<UnityEngine.GameObject> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_GameObject_Event target = new System_Action_UnityEngine_GameObject_Event(func, self);
            System.Action<UnityEngine.GameObject> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_GameObject(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject>), L, pos);
    }

    void Push_System_Action_UnityEngine_GameObject(IntPtr L, System.Action<UnityEngine.GameObject> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_Object_bool_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Object_bool_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_Object_bool_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Object param0, bool param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Object param0, bool param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.Object, bool> System_Action_UnityEngine_Object_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.Object, bool> fn = delegate(UnityEngine.Object param0, bool param1) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_Object_bool_Event target = new System_Action_UnityEngine_Object_bool_Event(func);
            System.Action<UnityEngine.Object, bool> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_Object_bool_Event target = new System_Action_UnityEngine_Object_bool_Event(func, self);
            System.Action<UnityEngine.Object, bool> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_Object_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Object, bool>), L, pos);
    }

    void Push_System_Action_UnityEngine_Object_bool(IntPtr L, System.Action<UnityEngine.Object, bool> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_string_bool_Event : LuaDelegate
    {
        public System_Action_string_bool_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_string_bool_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(string param0, bool param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(string param0, bool param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<string, bool> System_Action_string_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<string, bool> fn = delegate(string param0, bool param1) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_string_bool_Event target = new System_Action_string_bool_Event(func);
            System.Action<string, bool> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_string_bool_Event target = new System_Action_string_bool_Event(func, self);
            System.Action<string, bool> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_string_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<string, bool>), L, pos);
    }

    void Push_System_Action_string_bool(IntPtr L, System.Action<string, bool> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_bytes_Event : LuaDelegate
    {
        public System_Action_bytes_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_bytes_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(byte[] param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(byte[] param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<byte[]> System_Action_bytes(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<byte[]> fn = delegate(byte[] param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_bytes_Event target = new System_Action_bytes_Event(func);
            System.Action<byte[]> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_bytes_Event target = new System_Action_bytes_Event(func, self);
            System.Action<byte[]> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_bytes(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<byte[]>), L, pos);
    }

    void Push_System_Action_bytes(IntPtr L, System.Action<byte[]> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_GameObject_bool_Event : LuaDelegate
    {
        public System_Action_UnityEngine_GameObject_bool_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_GameObject_bool_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.GameObject param0, bool param1)
        {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, bool param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.GameObject, bool> System_Action_UnityEngine_GameObject_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.GameObject, bool> fn = delegate(UnityEngine.GameObject param0, bool param1) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_GameObject_bool_Event target = new System_Action_UnityEngine_GameObject_bool_Event(func);
            System.Action<UnityEngine.GameObject, bool> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_GameObject_bool_Event target = new System_Action_UnityEngine_GameObject_bool_Event(func, self);
            System.Action<UnityEngine.GameObject, bool> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_GameObject_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.GameObject, bool>), L, pos);
    }

    void Push_System_Action_UnityEngine_GameObject_bool(IntPtr L, System.Action<UnityEngine.GameObject, bool> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_long_long_Event : LuaDelegate
    {
        public System_Action_long_long_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_long_long_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(long param0, long param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(long param0, long param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<long, long> System_Action_long_long(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<long, long> fn = delegate(long param0, long param1) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_long_long_Event target = new System_Action_long_long_Event(func);
            System.Action<long, long> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_long_long_Event target = new System_Action_long_long_Event(func, self);
            System.Action<long, long> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_long_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<long, long>), L, pos);
    }

    void Push_System_Action_long_long(IntPtr L, System.Action<long, long> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_Texture2D_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Texture2D_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_Texture2D_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Texture2D param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Texture2D param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.Texture2D> System_Action_UnityEngine_Texture2D(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.Texture2D> fn = delegate(UnityEngine.Texture2D param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_Texture2D_Event target = new System_Action_UnityEngine_Texture2D_Event(func);
            System.Action<UnityEngine.Texture2D> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_Texture2D_Event target = new System_Action_UnityEngine_Texture2D_Event(func, self);
            System.Action<UnityEngine.Texture2D> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_Texture2D(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Texture2D>), L, pos);
    }

    void Push_System_Action_UnityEngine_Texture2D(IntPtr L, System.Action<UnityEngine.Texture2D> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_Vector3_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Vector3_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector3 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.Vector3> System_Action_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.Vector3> fn = delegate(UnityEngine.Vector3 param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_Event(func);
            System.Action<UnityEngine.Vector3> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_Vector3_Event target = new System_Action_UnityEngine_Vector3_Event(func, self);
            System.Action<UnityEngine.Vector3> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_Vector3(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Vector3>), L, pos);
    }

    void Push_System_Action_UnityEngine_Vector3(IntPtr L, System.Action<UnityEngine.Vector3> o)
    {
        ToLua.Push(L, o);
    }

    class System_Func_UnityEngine_LogType_object_bool_Event : LuaDelegate
    {
        public System_Func_UnityEngine_LogType_object_bool_Event(LuaFunction func) : base(func)
        {
        }

        public System_Func_UnityEngine_LogType_object_bool_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public bool Call(UnityEngine.LogType param0, object param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf(UnityEngine.LogType param0, object param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    public System.Func<UnityEngine.LogType, object, bool> System_Func_UnityEngine_LogType_object_bool(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Func<UnityEngine.LogType, object, bool> fn = delegate(UnityEngine.LogType param0, object param1) { return default(bool); };
            return fn;
        }

        if (!flag)
        {
            System_Func_UnityEngine_LogType_object_bool_Event target = new System_Func_UnityEngine_LogType_object_bool_Event(func);
            System.Func<UnityEngine.LogType, object, bool> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Func_UnityEngine_LogType_object_bool_Event target = new System_Func_UnityEngine_LogType_object_bool_Event(func, self);
            System.Func<UnityEngine.LogType, object, bool> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Func_UnityEngine_LogType_object_bool(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Func<UnityEngine.LogType, object, bool>), L, pos);
    }

    void Push_System_Func_UnityEngine_LogType_object_bool(IntPtr L, System.Func<UnityEngine.LogType, object, bool> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public uint Call()
        {
            func.BeginPCall();
            func.PCall();
            uint ret = (uint)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public uint CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            uint ret = (uint)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    class System_Action_UnityEngine_Object_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Object_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_Object_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Object param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Object param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.Object> System_Action_UnityEngine_Object(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.Object> fn = delegate(UnityEngine.Object param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_Object_Event target = new System_Action_UnityEngine_Object_Event(func);
            System.Action<UnityEngine.Object> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_Object_Event target = new System_Action_UnityEngine_Object_Event(func, self);
            System.Action<UnityEngine.Object> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_Object(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Object>), L, pos);
    }

    void Push_System_Action_UnityEngine_Object(IntPtr L, System.Action<UnityEngine.Object> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_int_float_Event : LuaDelegate
    {
        public System_Action_int_float_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_int_float_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(int param0, float param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(int param0, float param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<int, float> System_Action_int_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<int, float> fn = delegate(int param0, float param1) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_int_float_Event target = new System_Action_int_float_Event(func);
            System.Action<int, float> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_int_float_Event target = new System_Action_int_float_Event(func, self);
            System.Action<int, float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_int_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<int, float>), L, pos);
    }

    void Push_System_Action_int_float(IntPtr L, System.Action<int, float> o)
    {
        ToLua.Push(L, o);
    }
}
