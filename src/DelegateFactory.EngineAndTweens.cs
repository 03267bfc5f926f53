using System;
using LuaInterface;

public partial class DelegateFactory
{
    class UnityEngine_Camera_CameraCallback_Event : LuaDelegate
    {
        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Camera_CameraCallback_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Camera param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.Camera.CameraCallback UnityEngine_Camera_CameraCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Camera.CameraCallback fn = delegate(UnityEngine.Camera param0) { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func);
            UnityEngine.Camera.CameraCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Camera_CameraCallback_Event target = new UnityEngine_Camera_CameraCallback_Event(func, self);
            UnityEngine.Camera.CameraCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Camera_CameraCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Camera.CameraCallback), L, pos);
    }

    void Push_UnityEngine_Camera_CameraCallback(IntPtr L, UnityEngine.Camera.CameraCallback o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event : LuaDelegate
    {
        public System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.PhysicsScene param0, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair> param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.PhysicsScene param0, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair> param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>> System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>> fn = delegate(UnityEngine.PhysicsScene param0, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair> param1) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event target = new System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event(func);
            System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event target = new System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair_Event(func, self);
            System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>), L, pos);
    }

    void Push_System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair(IntPtr L, System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>> o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_AudioClip_PCMReaderCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_AudioClip_PCMReaderCallback_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(float[] param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(float[] param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.AudioClip.PCMReaderCallback UnityEngine_AudioClip_PCMReaderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.AudioClip.PCMReaderCallback fn = delegate(float[] param0) { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func);
            UnityEngine.AudioClip.PCMReaderCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_AudioClip_PCMReaderCallback_Event target = new UnityEngine_AudioClip_PCMReaderCallback_Event(func, self);
            UnityEngine.AudioClip.PCMReaderCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMReaderCallback), L, pos);
    }

    void Push_UnityEngine_AudioClip_PCMReaderCallback(IntPtr L, UnityEngine.AudioClip.PCMReaderCallback o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_AudioClip_PCMSetPositionCallback_Event : LuaDelegate
    {
        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_AudioClip_PCMSetPositionCallback_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public UnityEngine.AudioClip.PCMSetPositionCallback UnityEngine_AudioClip_PCMSetPositionCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.AudioClip.PCMSetPositionCallback fn = delegate(int param0) { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func);
            UnityEngine.AudioClip.PCMSetPositionCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_AudioClip_PCMSetPositionCallback_Event target = new UnityEngine_AudioClip_PCMSetPositionCallback_Event(func, self);
            UnityEngine.AudioClip.PCMSetPositionCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), L, pos);
    }

    void Push_UnityEngine_AudioClip_PCMSetPositionCallback(IntPtr L, UnityEngine.AudioClip.PCMSetPositionCallback o)
    {
        ToLua.Push(L, o);
    }

    class Engine_OnActionDelegate_Event : LuaDelegate
    {
        public Engine_OnActionDelegate_Event(LuaFunction func) : base(func)
        {
        }

        public Engine_OnActionDelegate_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public Engine.OnActionDelegate Engine_OnActionDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Engine.OnActionDelegate fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            Engine_OnActionDelegate_Event target = new Engine_OnActionDelegate_Event(func);
            Engine.OnActionDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Engine_OnActionDelegate_Event target = new Engine_OnActionDelegate_Event(func, self);
            Engine.OnActionDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_Engine_OnActionDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Engine.OnActionDelegate), L, pos);
    }

    void Push_Engine_OnActionDelegate(IntPtr L, Engine.OnActionDelegate o)
    {
        ToLua.Push(L, o);
    }

    class Engine_LogCallBack_Event : LuaDelegate
    {
        public Engine_LogCallBack_Event(LuaFunction func) : base(func)
        {
        }

        public Engine_LogCallBack_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public Engine.LogCallBack Engine_LogCallBack(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Engine.LogCallBack fn = delegate(string param0) { };
            return fn;
        }

        if (!flag)
        {
            Engine_LogCallBack_Event target = new Engine_LogCallBack_Event(func);
            Engine.LogCallBack d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Engine_LogCallBack_Event target = new Engine_LogCallBack_Event(func, self);
            Engine.LogCallBack d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_Engine_LogCallBack(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Engine.LogCallBack), L, pos);
    }

    void Push_Engine_LogCallBack(IntPtr L, Engine.LogCallBack o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_Networking_UnityWebRequest_Event : LuaDelegate
    {
        public System_Action_UnityEngine_Networking_UnityWebRequest_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_Networking_UnityWebRequest_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Networking.UnityWebRequest param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Networking.UnityWebRequest param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.Networking.UnityWebRequest> System_Action_UnityEngine_Networking_UnityWebRequest(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.Networking.UnityWebRequest> fn = delegate(UnityEngine.Networking.UnityWebRequest param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_Networking_UnityWebRequest_Event target = new System_Action_UnityEngine_Networking_UnityWebRequest_Event(func);
            System.Action<UnityEngine.Networking.UnityWebRequest> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_Networking_UnityWebRequest_Event target = new System_Action_UnityEngine_Networking_UnityWebRequest_Event(func, self);
            System.Action<UnityEngine.Networking.UnityWebRequest> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_Networking_UnityWebRequest(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.Networking.UnityWebRequest>), L, pos);
    }

    void Push_System_Action_UnityEngine_Networking_UnityWebRequest(IntPtr L, System.Action<UnityEngine.Networking.UnityWebRequest> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_RuntimeAnimatorController_Event : LuaDelegate
    {
        public System_Action_UnityEngine_RuntimeAnimatorController_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_RuntimeAnimatorController_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.RuntimeAnimatorController param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.RuntimeAnimatorController param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.RuntimeAnimatorController> System_Action_UnityEngine_RuntimeAnimatorController(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.RuntimeAnimatorController> fn = delegate(UnityEngine.RuntimeAnimatorController param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_RuntimeAnimatorController_Event target = new System_Action_UnityEngine_RuntimeAnimatorController_Event(func);
            System.Action<UnityEngine.RuntimeAnimatorController> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_RuntimeAnimatorController_Event target = new System_Action_UnityEngine_RuntimeAnimatorController_Event(func, self);
            System.Action<UnityEngine.RuntimeAnimatorController> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_RuntimeAnimatorController(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.RuntimeAnimatorController>), L, pos);
    }

    void Push_System_Action_UnityEngine_RuntimeAnimatorController(IntPtr L, System.Action<UnityEngine.RuntimeAnimatorController> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_UnityEngine_AudioClip_Event : LuaDelegate
    {
        public System_Action_UnityEngine_AudioClip_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_UnityEngine_AudioClip_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.AudioClip param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.AudioClip param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<UnityEngine.AudioClip> System_Action_UnityEngine_AudioClip(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<UnityEngine.AudioClip> fn = delegate(UnityEngine.AudioClip param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_UnityEngine_AudioClip_Event target = new System_Action_UnityEngine_AudioClip_Event(func);
            System.Action<UnityEngine.AudioClip> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_UnityEngine_AudioClip_Event target = new System_Action_UnityEngine_AudioClip_Event(func, self);
            System.Action<UnityEngine.AudioClip> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_UnityEngine_AudioClip(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AudioClip>), L, pos);
    }

    void Push_System_Action_UnityEngine_AudioClip(IntPtr L, System.Action<UnityEngine.AudioClip> o)
    {
        ToLua.Push(L, o);
    }

    class HttpLoader_HttpCallback_Event : LuaDelegate
    {
        public HttpLoader_HttpCallback_Event(LuaFunction func) : base(func)
        {
        }

        public HttpLoader_HttpCallback_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Networking.UnityWebRequest param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Networking.UnityWebRequest param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public HttpLoader.HttpCallback HttpLoader_HttpCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            HttpLoader.HttpCallback fn = delegate(UnityEngine.Networking.UnityWebRequest param0) { };
            return fn;
        }

        if (!flag)
        {
            HttpLoader_HttpCallback_Event target = new HttpLoader_HttpCallback_Event(func);
            HttpLoader.HttpCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            HttpLoader_HttpCallback_Event target = new HttpLoader_HttpCallback_Event(func, self);
            HttpLoader.HttpCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_HttpLoader_HttpCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(HttpLoader.HttpCallback), L, pos);
    }

    void Push_HttpLoader_HttpCallback(IntPtr L, HttpLoader.HttpCallback o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_Core_VersionMgr_UpdateState_Event : LuaDelegate
    {
        public System_Action_Core_VersionMgr_UpdateState_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_Core_VersionMgr_UpdateState_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(Core.VersionMgr.UpdateState param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Core.VersionMgr.UpdateState param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<Core.VersionMgr.UpdateState> System_Action_Core_VersionMgr_UpdateState(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<Core.VersionMgr.UpdateState> fn = delegate(Core.VersionMgr.UpdateState param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_Core_VersionMgr_UpdateState_Event target = new System_Action_Core_VersionMgr_UpdateState_Event(func);
            System.Action<Core.VersionMgr.UpdateState> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_Core_VersionMgr_UpdateState_Event target = new System_Action_Core_VersionMgr_UpdateState_Event(func, self);
            System.Action<Core.VersionMgr.UpdateState> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_Core_VersionMgr_UpdateState(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<Core.VersionMgr.UpdateState>), L, pos);
    }

    void Push_System_Action_Core_VersionMgr_UpdateState(IntPtr L, System.Action<Core.VersionMgr.UpdateState> o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_Core_VersionMgr_ErrorType_string_Event : LuaDelegate
    {
        public System_Action_Core_VersionMgr_ErrorType_string_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_Core_VersionMgr_ErrorType_string_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(Core.VersionMgr.ErrorType param0, string param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(Core.VersionMgr.ErrorType param0, string param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<Core.VersionMgr.ErrorType, string> System_Action_Core_VersionMgr_ErrorType_string(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<Core.VersionMgr.ErrorType, string> fn = delegate(Core.VersionMgr.ErrorType param0, string param1) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_Core_VersionMgr_ErrorType_string_Event target = new System_Action_Core_VersionMgr_ErrorType_string_Event(func);
            System.Action<Core.VersionMgr.ErrorType, string> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_Core_VersionMgr_ErrorType_string_Event target = new System_Action_Core_VersionMgr_ErrorType_string_Event(func, self);
            System.Action<Core.VersionMgr.ErrorType, string> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_Core_VersionMgr_ErrorType_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<Core.VersionMgr.ErrorType, string>), L, pos);
    }

    void Push_System_Action_Core_VersionMgr_ErrorType_string(IntPtr L, System.Action<Core.VersionMgr.ErrorType, string> o)
    {
        ToLua.Push(L, o);
    }

    class UICamera_GetKeyStateFunc_Event : LuaDelegate
    {
        public UICamera_GetKeyStateFunc_Event(LuaFunction func) : base(func)
        {
        }

        public UICamera_GetKeyStateFunc_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public bool Call(UnityEngine.KeyCode param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            bool ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public bool CallWithSelf(UnityEngine.KeyCode param0)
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

    public UICamera.GetKeyStateFunc UICamera_GetKeyStateFunc(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.GetKeyStateFunc fn = delegate(UnityEngine.KeyCode param0) { return default(bool); };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetKeyStateFunc_Event target = new UICamera_GetKeyStateFunc_Event(func);
            UICamera.GetKeyStateFunc d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetKeyStateFunc_Event target = new UICamera_GetKeyStateFunc_Event(func, self);
            UICamera.GetKeyStateFunc d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_GetKeyStateFunc(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetKeyStateFunc), L, pos);
    }

    void Push_UICamera_GetKeyStateFunc(IntPtr L, UICamera.GetKeyStateFunc o)
    {
        ToLua.Push(L, o);
    }

    class UICamera_GetAxisFunc_Event : LuaDelegate
    {
        public UICamera_GetAxisFunc_Event(LuaFunction func) : base(func)
        {
        }

        public UICamera_GetAxisFunc_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public float Call(string param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            float ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public float CallWithSelf(string param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            float ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    public UICamera.GetAxisFunc UICamera_GetAxisFunc(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.GetAxisFunc fn = delegate(string param0) { return default(float); };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetAxisFunc_Event target = new UICamera_GetAxisFunc_Event(func);
            UICamera.GetAxisFunc d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetAxisFunc_Event target = new UICamera_GetAxisFunc_Event(func, self);
            UICamera.GetAxisFunc d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_GetAxisFunc(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetAxisFunc), L, pos);
    }

    void Push_UICamera_GetAxisFunc(IntPtr L, UICamera.GetAxisFunc o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.GetAnyKeyFunc UICamera_GetAnyKeyFunc(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.GetAnyKeyFunc fn = delegate() { return default(System.Boolean); };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetAnyKeyFunc_Event target = new UICamera_GetAnyKeyFunc_Event(func);
            UICamera.GetAnyKeyFunc d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetAnyKeyFunc_Event target = new UICamera_GetAnyKeyFunc_Event(func, self);
            UICamera.GetAnyKeyFunc d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_GetAnyKeyFunc(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetAnyKeyFunc), L, pos);
    }

    void Push_UICamera_GetAnyKeyFunc(IntPtr L, UICamera.GetAnyKeyFunc o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.GetMouseDelegate UICamera_GetMouseDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.GetMouseDelegate fn = delegate(System.Int32 param0) { return default(UICamera.MouseOrTouch); };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetMouseDelegate_Event target = new UICamera_GetMouseDelegate_Event(func);
            UICamera.GetMouseDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetMouseDelegate_Event target = new UICamera_GetMouseDelegate_Event(func, self);
            UICamera.GetMouseDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_GetMouseDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetMouseDelegate), L, pos);
    }

    void Push_UICamera_GetMouseDelegate(IntPtr L, UICamera.GetMouseDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.GetTouchDelegate UICamera_GetTouchDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.GetTouchDelegate fn = delegate(System.Int32 param0, System.Boolean param1) { return default(UICamera.MouseOrTouch); };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetTouchDelegate_Event target = new UICamera_GetTouchDelegate_Event(func);
            UICamera.GetTouchDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetTouchDelegate_Event target = new UICamera_GetTouchDelegate_Event(func, self);
            UICamera.GetTouchDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_GetTouchDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetTouchDelegate), L, pos);
    }

    void Push_UICamera_GetTouchDelegate(IntPtr L, UICamera.GetTouchDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.RemoveTouchDelegate UICamera_RemoveTouchDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.RemoveTouchDelegate fn = delegate(System.Int32 param0) { };
            return fn;
        }

        if (!flag)
        {
            UICamera_RemoveTouchDelegate_Event target = new UICamera_RemoveTouchDelegate_Event(func);
            UICamera.RemoveTouchDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_RemoveTouchDelegate_Event target = new UICamera_RemoveTouchDelegate_Event(func, self);
            UICamera.RemoveTouchDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_RemoveTouchDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.RemoveTouchDelegate), L, pos);
    }

    void Push_UICamera_RemoveTouchDelegate(IntPtr L, UICamera.RemoveTouchDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.OnScreenResize UICamera_OnScreenResize(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.OnScreenResize fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UICamera_OnScreenResize_Event target = new UICamera_OnScreenResize_Event(func);
            UICamera.OnScreenResize d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_OnScreenResize_Event target = new UICamera_OnScreenResize_Event(func, self);
            UICamera.OnScreenResize d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_OnScreenResize(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.OnScreenResize), L, pos);
    }

    void Push_UICamera_OnScreenResize(IntPtr L, UICamera.OnScreenResize o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.OnCustomInput UICamera_OnCustomInput(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.OnCustomInput fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UICamera_OnCustomInput_Event target = new UICamera_OnCustomInput_Event(func);
            UICamera.OnCustomInput d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_OnCustomInput_Event target = new UICamera_OnCustomInput_Event(func, self);
            UICamera.OnCustomInput d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_OnCustomInput(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.OnCustomInput), L, pos);
    }

    void Push_UICamera_OnCustomInput(IntPtr L, UICamera.OnCustomInput o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.OnSchemeChange UICamera_OnSchemeChange(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.OnSchemeChange fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UICamera_OnSchemeChange_Event target = new UICamera_OnSchemeChange_Event(func);
            UICamera.OnSchemeChange d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_OnSchemeChange_Event target = new UICamera_OnSchemeChange_Event(func, self);
            UICamera.OnSchemeChange d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_OnSchemeChange(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.OnSchemeChange), L, pos);
    }

    void Push_UICamera_OnSchemeChange(IntPtr L, UICamera.OnSchemeChange o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.VoidDelegate UICamera_VoidDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.VoidDelegate fn = delegate(UnityEngine.GameObject param0) { };
            return fn;
        }

        if (!flag)
        {
            UICamera_VoidDelegate_Event target = new UICamera_VoidDelegate_Event(func);
            UICamera.VoidDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_VoidDelegate_Event target = new UICamera_VoidDelegate_Event(func, self);
            UICamera.VoidDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_VoidDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.VoidDelegate), L, pos);
    }

    void Push_UICamera_VoidDelegate(IntPtr L, UICamera.VoidDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.BoolDelegate UICamera_BoolDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.BoolDelegate fn = delegate(UnityEngine.GameObject param0, System.Boolean param1) { };
            return fn;
        }

        if (!flag)
        {
            UICamera_BoolDelegate_Event target = new UICamera_BoolDelegate_Event(func);
            UICamera.BoolDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_BoolDelegate_Event target = new UICamera_BoolDelegate_Event(func, self);
            UICamera.BoolDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_BoolDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.BoolDelegate), L, pos);
    }

    void Push_UICamera_BoolDelegate(IntPtr L, UICamera.BoolDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.FloatDelegate UICamera_FloatDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.FloatDelegate fn = delegate(UnityEngine.GameObject param0, System.Single param1) { };
            return fn;
        }

        if (!flag)
        {
            UICamera_FloatDelegate_Event target = new UICamera_FloatDelegate_Event(func);
            UICamera.FloatDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_FloatDelegate_Event target = new UICamera_FloatDelegate_Event(func, self);
            UICamera.FloatDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_FloatDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.FloatDelegate), L, pos);
    }

    void Push_UICamera_FloatDelegate(IntPtr L, UICamera.FloatDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.VectorDelegate UICamera_VectorDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.VectorDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.Vector2 param1) { };
            return fn;
        }

        if (!flag)
        {
            UICamera_VectorDelegate_Event target = new UICamera_VectorDelegate_Event(func);
            UICamera.VectorDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_VectorDelegate_Event target = new UICamera_VectorDelegate_Event(func, self);
            UICamera.VectorDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_VectorDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.VectorDelegate), L, pos);
    }

    void Push_UICamera_VectorDelegate(IntPtr L, UICamera.VectorDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.ObjectDelegate UICamera_ObjectDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.ObjectDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.GameObject param1) { };
            return fn;
        }

        if (!flag)
        {
            UICamera_ObjectDelegate_Event target = new UICamera_ObjectDelegate_Event(func);
            UICamera.ObjectDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_ObjectDelegate_Event target = new UICamera_ObjectDelegate_Event(func, self);
            UICamera.ObjectDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_ObjectDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.ObjectDelegate), L, pos);
    }

    void Push_UICamera_ObjectDelegate(IntPtr L, UICamera.ObjectDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.KeyCodeDelegate UICamera_KeyCodeDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.KeyCodeDelegate fn = delegate(UnityEngine.GameObject param0, UnityEngine.KeyCode param1) { };
            return fn;
        }

        if (!flag)
        {
            UICamera_KeyCodeDelegate_Event target = new UICamera_KeyCodeDelegate_Event(func);
            UICamera.KeyCodeDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_KeyCodeDelegate_Event target = new UICamera_KeyCodeDelegate_Event(func, self);
            UICamera.KeyCodeDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_KeyCodeDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.KeyCodeDelegate), L, pos);
    }

    void Push_UICamera_KeyCodeDelegate(IntPtr L, UICamera.KeyCodeDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.MoveDelegate UICamera_MoveDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.MoveDelegate fn = delegate(UnityEngine.Vector2 param0) { };
            return fn;
        }

        if (!flag)
        {
            UICamera_MoveDelegate_Event target = new UICamera_MoveDelegate_Event(func);
            UICamera.MoveDelegate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_MoveDelegate_Event target = new UICamera_MoveDelegate_Event(func, self);
            UICamera.MoveDelegate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_MoveDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.MoveDelegate), L, pos);
    }

    void Push_UICamera_MoveDelegate(IntPtr L, UICamera.MoveDelegate o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.GetTouchCountCallback UICamera_GetTouchCountCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.GetTouchCountCallback fn = delegate() { return default(System.Int32); };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetTouchCountCallback_Event target = new UICamera_GetTouchCountCallback_Event(func);
            UICamera.GetTouchCountCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetTouchCountCallback_Event target = new UICamera_GetTouchCountCallback_Event(func, self);
            UICamera.GetTouchCountCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_GetTouchCountCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetTouchCountCallback), L, pos);
    }

    void Push_UICamera_GetTouchCountCallback(IntPtr L, UICamera.GetTouchCountCallback o)
    {
        ToLua.Push(L, o);
    }

    public UICamera.GetTouchCallback UICamera_GetTouchCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICamera.GetTouchCallback fn = delegate(System.Int32 param0) { return default(UICamera.Touch); };
            return fn;
        }

        if (!flag)
        {
            UICamera_GetTouchCallback_Event target = new UICamera_GetTouchCallback_Event(func);
            UICamera.GetTouchCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICamera_GetTouchCallback_Event target = new UICamera_GetTouchCallback_Event(func, self);
            UICamera.GetTouchCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICamera_GetTouchCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICamera.GetTouchCallback), L, pos);
    }

    void Push_UICamera_GetTouchCallback(IntPtr L, UICamera.GetTouchCallback o)
    {
        ToLua.Push(L, o);
    }

    public Localization.LoadFunction Localization_LoadFunction(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Localization.LoadFunction fn = delegate(System.String param0) { return default(System.Byte[]); };
            return fn;
        }

        if (!flag)
        {
            Localization_LoadFunction_Event target = new Localization_LoadFunction_Event(func);
            Localization.LoadFunction d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Localization_LoadFunction_Event target = new Localization_LoadFunction_Event(func, self);
            Localization.LoadFunction d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_Localization_LoadFunction(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Localization.LoadFunction), L, pos);
    }

    void Push_Localization_LoadFunction(IntPtr L, Localization.LoadFunction o)
    {
        ToLua.Push(L, o);
    }

    public Localization.OnLocalizeNotification Localization_OnLocalizeNotification(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            Localization.OnLocalizeNotification fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            Localization_OnLocalizeNotification_Event target = new Localization_OnLocalizeNotification_Event(func);
            Localization.OnLocalizeNotification d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            Localization_OnLocalizeNotification_Event target = new Localization_OnLocalizeNotification_Event(func, self);
            Localization.OnLocalizeNotification d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_Localization_OnLocalizeNotification(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Localization.OnLocalizeNotification), L, pos);
    }

    void Push_Localization_OnLocalizeNotification(IntPtr L, Localization.OnLocalizeNotification o)
    {
        ToLua.Push(L, o);
    }

    public UIRect.OnAnchorFinishCallBack UIRect_OnAnchorFinishCallBack(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIRect.OnAnchorFinishCallBack fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UIRect_OnAnchorFinishCallBack_Event target = new UIRect_OnAnchorFinishCallBack_Event(func);
            UIRect.OnAnchorFinishCallBack d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIRect_OnAnchorFinishCallBack_Event target = new UIRect_OnAnchorFinishCallBack_Event(func, self);
            UIRect.OnAnchorFinishCallBack d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIRect_OnAnchorFinishCallBack(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIRect.OnAnchorFinishCallBack), L, pos);
    }

    void Push_UIRect_OnAnchorFinishCallBack(IntPtr L, UIRect.OnAnchorFinishCallBack o)
    {
        ToLua.Push(L, o);
    }

    public UIWidget.OnDimensionsChanged UIWidget_OnDimensionsChanged(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIWidget.OnDimensionsChanged fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UIWidget_OnDimensionsChanged_Event target = new UIWidget_OnDimensionsChanged_Event(func);
            UIWidget.OnDimensionsChanged d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_OnDimensionsChanged_Event target = new UIWidget_OnDimensionsChanged_Event(func, self);
            UIWidget.OnDimensionsChanged d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIWidget_OnDimensionsChanged(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWidget.OnDimensionsChanged), L, pos);
    }

    void Push_UIWidget_OnDimensionsChanged(IntPtr L, UIWidget.OnDimensionsChanged o)
    {
        ToLua.Push(L, o);
    }

    public UIWidget.OnPostFillCallback UIWidget_OnPostFillCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIWidget.OnPostFillCallback fn = delegate(UIWidget param0, System.Int32 param1, System.Collections.Generic.List<UnityEngine.Vector3> param2, System.Collections.Generic.List<UnityEngine.Vector2> param3, System.Collections.Generic.List<UnityEngine.Color> param4) { };
            return fn;
        }

        if (!flag)
        {
            UIWidget_OnPostFillCallback_Event target = new UIWidget_OnPostFillCallback_Event(func);
            UIWidget.OnPostFillCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_OnPostFillCallback_Event target = new UIWidget_OnPostFillCallback_Event(func, self);
            UIWidget.OnPostFillCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIWidget_OnPostFillCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWidget.OnPostFillCallback), L, pos);
    }

    void Push_UIWidget_OnPostFillCallback(IntPtr L, UIWidget.OnPostFillCallback o)
    {
        ToLua.Push(L, o);
    }

    public UIDrawCall.OnRenderCallback UIDrawCall_OnRenderCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIDrawCall.OnRenderCallback fn = delegate(UnityEngine.Material param0) { };
            return fn;
        }

        if (!flag)
        {
            UIDrawCall_OnRenderCallback_Event target = new UIDrawCall_OnRenderCallback_Event(func);
            UIDrawCall.OnRenderCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIDrawCall_OnRenderCallback_Event target = new UIDrawCall_OnRenderCallback_Event(func, self);
            UIDrawCall.OnRenderCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIDrawCall_OnRenderCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIDrawCall.OnRenderCallback), L, pos);
    }

    void Push_UIDrawCall_OnRenderCallback(IntPtr L, UIDrawCall.OnRenderCallback o)
    {
        ToLua.Push(L, o);
    }

    public UIWidget.HitCheck UIWidget_HitCheck(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIWidget.HitCheck fn = delegate(UnityEngine.Vector3 param0) { return default(System.Boolean); };
            return fn;
        }

        if (!flag)
        {
            UIWidget_HitCheck_Event target = new UIWidget_HitCheck_Event(func);
            UIWidget.HitCheck d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWidget_HitCheck_Event target = new UIWidget_HitCheck_Event(func, self);
            UIWidget.HitCheck d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIWidget_HitCheck(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWidget.HitCheck), L, pos);
    }

    void Push_UIWidget_HitCheck(IntPtr L, UIWidget.HitCheck o)
    {
        ToLua.Push(L, o);
    }

    public UILabel.ModifierFunc UILabel_ModifierFunc(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UILabel.ModifierFunc fn = delegate(System.String param0) { return default(System.String); };
            return fn;
        }

        if (!flag)
        {
            UILabel_ModifierFunc_Event target = new UILabel_ModifierFunc_Event(func);
            UILabel.ModifierFunc d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UILabel_ModifierFunc_Event target = new UILabel_ModifierFunc_Event(func, self);
            UILabel.ModifierFunc d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UILabel_ModifierFunc(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UILabel.ModifierFunc), L, pos);
    }

    void Push_UILabel_ModifierFunc(IntPtr L, UILabel.ModifierFunc o)
    {
        ToLua.Push(L, o);
    }

    public UIToggle.Validate UIToggle_Validate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIToggle.Validate fn = delegate(System.Boolean param0) { return default(System.Boolean); };
            return fn;
        }

        if (!flag)
        {
            UIToggle_Validate_Event target = new UIToggle_Validate_Event(func);
            UIToggle.Validate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIToggle_Validate_Event target = new UIToggle_Validate_Event(func, self);
            UIToggle.Validate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIToggle_Validate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIToggle.Validate), L, pos);
    }

    void Push_UIToggle_Validate(IntPtr L, UIToggle.Validate o)
    {
        ToLua.Push(L, o);
    }

    public UIProgressBar.OnDragFinished UIProgressBar_OnDragFinished(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIProgressBar.OnDragFinished fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UIProgressBar_OnDragFinished_Event target = new UIProgressBar_OnDragFinished_Event(func);
            UIProgressBar.OnDragFinished d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIProgressBar_OnDragFinished_Event target = new UIProgressBar_OnDragFinished_Event(func, self);
            UIProgressBar.OnDragFinished d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIProgressBar_OnDragFinished(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIProgressBar.OnDragFinished), L, pos);
    }

    void Push_UIProgressBar_OnDragFinished(IntPtr L, UIProgressBar.OnDragFinished o)
    {
        ToLua.Push(L, o);
    }

    public UIGrid.OnReposition UIGrid_OnReposition(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIGrid.OnReposition fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UIGrid_OnReposition_Event target = new UIGrid_OnReposition_Event(func);
            UIGrid.OnReposition d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIGrid_OnReposition_Event target = new UIGrid_OnReposition_Event(func, self);
            UIGrid.OnReposition d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIGrid_OnReposition(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIGrid.OnReposition), L, pos);
    }

    void Push_UIGrid_OnReposition(IntPtr L, UIGrid.OnReposition o)
    {
        ToLua.Push(L, o);
    }

    public System.Comparison<UnityEngine.Transform> System_Comparison_UnityEngine_Transform(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Comparison<UnityEngine.Transform> fn = delegate(UnityEngine.Transform param0, UnityEngine.Transform param1) { return default(System.Int32); };
            return fn;
        }

        if (!flag)
        {
            System_Comparison_UnityEngine_Transform_Event target = new System_Comparison_UnityEngine_Transform_Event(func);
            System.Comparison<UnityEngine.Transform> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Comparison_UnityEngine_Transform_Event target = new System_Comparison_UnityEngine_Transform_Event(func, self);
            System.Comparison<UnityEngine.Transform> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Comparison_UnityEngine_Transform(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Comparison<UnityEngine.Transform>), L, pos);
    }

    void Push_System_Comparison_UnityEngine_Transform(IntPtr L, System.Comparison<UnityEngine.Transform> o)
    {
        ToLua.Push(L, o);
    }

    public UIInput.OnValidate UIInput_OnValidate(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIInput.OnValidate fn = delegate(System.String param0, System.Int32 param1, System.Char param2) { return default(System.Char); };
            return fn;
        }

        if (!flag)
        {
            UIInput_OnValidate_Event target = new UIInput_OnValidate_Event(func);
            UIInput.OnValidate d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIInput_OnValidate_Event target = new UIInput_OnValidate_Event(func, self);
            UIInput.OnValidate d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIInput_OnValidate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIInput.OnValidate), L, pos);
    }

    void Push_UIInput_OnValidate(IntPtr L, UIInput.OnValidate o)
    {
        ToLua.Push(L, o);
    }

    public UIScrollView.OnDragNotification UIScrollView_OnDragNotification(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIScrollView.OnDragNotification fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UIScrollView_OnDragNotification_Event target = new UIScrollView_OnDragNotification_Event(func);
            UIScrollView.OnDragNotification d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIScrollView_OnDragNotification_Event target = new UIScrollView_OnDragNotification_Event(func, self);
            UIScrollView.OnDragNotification d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIScrollView_OnDragNotification(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIScrollView.OnDragNotification), L, pos);
    }

    void Push_UIScrollView_OnDragNotification(IntPtr L, UIScrollView.OnDragNotification o)
    {
        ToLua.Push(L, o);
    }

    public UITable.OnReposition UITable_OnReposition(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UITable.OnReposition fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UITable_OnReposition_Event target = new UITable_OnReposition_Event(func);
            UITable.OnReposition d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UITable_OnReposition_Event target = new UITable_OnReposition_Event(func, self);
            UITable.OnReposition d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UITable_OnReposition(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UITable.OnReposition), L, pos);
    }

    void Push_UITable_OnReposition(IntPtr L, UITable.OnReposition o)
    {
        ToLua.Push(L, o);
    }

    public UIWrapContent.OnInitializeItem UIWrapContent_OnInitializeItem(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIWrapContent.OnInitializeItem fn = delegate(UnityEngine.GameObject param0, System.Int32 param1, System.Int32 param2) { };
            return fn;
        }

        if (!flag)
        {
            UIWrapContent_OnInitializeItem_Event target = new UIWrapContent_OnInitializeItem_Event(func);
            UIWrapContent.OnInitializeItem d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIWrapContent_OnInitializeItem_Event target = new UIWrapContent_OnInitializeItem_Event(func, self);
            UIWrapContent.OnInitializeItem d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIWrapContent_OnInitializeItem(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIWrapContent.OnInitializeItem), L, pos);
    }

    void Push_UIWrapContent_OnInitializeItem(IntPtr L, UIWrapContent.OnInitializeItem o)
    {
        ToLua.Push(L, o);
    }

    public UIPanel.OnGeometryUpdated UIPanel_OnGeometryUpdated(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIPanel.OnGeometryUpdated fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            UIPanel_OnGeometryUpdated_Event target = new UIPanel_OnGeometryUpdated_Event(func);
            UIPanel.OnGeometryUpdated d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIPanel_OnGeometryUpdated_Event target = new UIPanel_OnGeometryUpdated_Event(func, self);
            UIPanel.OnGeometryUpdated d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIPanel_OnGeometryUpdated(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIPanel.OnGeometryUpdated), L, pos);
    }

    void Push_UIPanel_OnGeometryUpdated(IntPtr L, UIPanel.OnGeometryUpdated o)
    {
        ToLua.Push(L, o);
    }

    public UIPanel.OnClippingMoved UIPanel_OnClippingMoved(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIPanel.OnClippingMoved fn = delegate(UIPanel param0) { };
            return fn;
        }

        if (!flag)
        {
            UIPanel_OnClippingMoved_Event target = new UIPanel_OnClippingMoved_Event(func);
            UIPanel.OnClippingMoved d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIPanel_OnClippingMoved_Event target = new UIPanel_OnClippingMoved_Event(func, self);
            UIPanel.OnClippingMoved d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIPanel_OnClippingMoved(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIPanel.OnClippingMoved), L, pos);
    }

    void Push_UIPanel_OnClippingMoved(IntPtr L, UIPanel.OnClippingMoved o)
    {
        ToLua.Push(L, o);
    }

    public UIPanel.OnCreateMaterial UIPanel_OnCreateMaterial(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIPanel.OnCreateMaterial fn = delegate(UIWidget param0, UnityEngine.Material param1) { return default(UnityEngine.Material); };
            return fn;
        }

        if (!flag)
        {
            UIPanel_OnCreateMaterial_Event target = new UIPanel_OnCreateMaterial_Event(func);
            UIPanel.OnCreateMaterial d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIPanel_OnCreateMaterial_Event target = new UIPanel_OnCreateMaterial_Event(func, self);
            UIPanel.OnCreateMaterial d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIPanel_OnCreateMaterial(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIPanel.OnCreateMaterial), L, pos);
    }

    void Push_UIPanel_OnCreateMaterial(IntPtr L, UIPanel.OnCreateMaterial o)
    {
        ToLua.Push(L, o);
    }

    public UIDrawCall.OnCreateDrawCall UIDrawCall_OnCreateDrawCall(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UIDrawCall.OnCreateDrawCall fn = delegate(UIDrawCall param0, UnityEngine.MeshFilter param1, UnityEngine.MeshRenderer param2) { };
            return fn;
        }

        if (!flag)
        {
            UIDrawCall_OnCreateDrawCall_Event target = new UIDrawCall_OnCreateDrawCall_Event(func);
            UIDrawCall.OnCreateDrawCall d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UIDrawCall_OnCreateDrawCall_Event target = new UIDrawCall_OnCreateDrawCall_Event(func, self);
            UIDrawCall.OnCreateDrawCall d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UIDrawCall_OnCreateDrawCall(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UIDrawCall.OnCreateDrawCall), L, pos);
    }

    void Push_UIDrawCall_OnCreateDrawCall(IntPtr L, UIDrawCall.OnCreateDrawCall o)
    {
        ToLua.Push(L, o);
    }

    public SpringPanel.OnFinished SpringPanel_OnFinished(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            SpringPanel.OnFinished fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            SpringPanel_OnFinished_Event target = new SpringPanel_OnFinished_Event(func);
            SpringPanel.OnFinished d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            SpringPanel_OnFinished_Event target = new SpringPanel_OnFinished_Event(func, self);
            SpringPanel.OnFinished d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_SpringPanel_OnFinished(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(SpringPanel.OnFinished), L, pos);
    }

    void Push_SpringPanel_OnFinished(IntPtr L, SpringPanel.OnFinished o)
    {
        ToLua.Push(L, o);
    }

    public UICenterOnChild.OnCenterCallback UICenterOnChild_OnCenterCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UICenterOnChild.OnCenterCallback fn = delegate(UnityEngine.GameObject param0) { };
            return fn;
        }

        if (!flag)
        {
            UICenterOnChild_OnCenterCallback_Event target = new UICenterOnChild_OnCenterCallback_Event(func);
            UICenterOnChild.OnCenterCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UICenterOnChild_OnCenterCallback_Event target = new UICenterOnChild_OnCenterCallback_Event(func, self);
            UICenterOnChild.OnCenterCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UICenterOnChild_OnCenterCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UICenterOnChild.OnCenterCallback), L, pos);
    }

    void Push_UICenterOnChild_OnCenterCallback(IntPtr L, UICenterOnChild.OnCenterCallback o)
    {
        ToLua.Push(L, o);
    }

    public MyUICenterOnChild.OnFinishedCallback MyUICenterOnChild_OnFinishedCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            MyUICenterOnChild.OnFinishedCallback fn = delegate(System.String param0) { };
            return fn;
        }

        if (!flag)
        {
            MyUICenterOnChild_OnFinishedCallback_Event target = new MyUICenterOnChild_OnFinishedCallback_Event(func);
            MyUICenterOnChild.OnFinishedCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            MyUICenterOnChild_OnFinishedCallback_Event target = new MyUICenterOnChild_OnFinishedCallback_Event(func, self);
            MyUICenterOnChild.OnFinishedCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_MyUICenterOnChild_OnFinishedCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(MyUICenterOnChild.OnFinishedCallback), L, pos);
    }

    void Push_MyUICenterOnChild_OnFinishedCallback(IntPtr L, MyUICenterOnChild.OnFinishedCallback o)
    {
        ToLua.Push(L, o);
    }

    public EventDelegate.Callback EventDelegate_Callback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            EventDelegate.Callback fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            EventDelegate_Callback_Event target = new EventDelegate_Callback_Event(func);
            EventDelegate.Callback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            EventDelegate_Callback_Event target = new EventDelegate_Callback_Event(func, self);
            EventDelegate.Callback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_EventDelegate_Callback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EventDelegate.Callback), L, pos);
    }

    void Push_EventDelegate_Callback(IntPtr L, EventDelegate.Callback o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_TweenCallback_Event : LuaDelegate
    {
        public DG_Tweening_TweenCallback_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_TweenCallback_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.TweenCallback fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
            DG.Tweening.TweenCallback d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func, self);
            DG.Tweening.TweenCallback d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_TweenCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
    }

    void Push_DG_Tweening_TweenCallback(IntPtr L, DG.Tweening.TweenCallback o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public float Call()
        {
            func.BeginPCall();
            func.PCall();
            float ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public float CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            float ret = (float)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    public DG.Tweening.Core.DOGetter<float> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<float> fn = delegate() { return default(float); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func);
            DG.Tweening.Core.DOGetter<float> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_float_Event target = new DG_Tweening_Core_DOGetter_float_Event(func, self);
            DG.Tweening.Core.DOGetter<float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<float>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<float> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public DG.Tweening.Core.DOSetter<float> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<float> fn = delegate(float param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func);
            DG.Tweening.Core.DOSetter<float> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_float_Event target = new DG_Tweening_Core_DOSetter_float_Event(func, self);
            DG.Tweening.Core.DOSetter<float> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<float>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<float> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public double Call()
        {
            func.BeginPCall();
            func.PCall();
            double ret = (double)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public double CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            double ret = (double)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    public DG.Tweening.Core.DOGetter<double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<double> fn = delegate() { return default(double); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func);
            DG.Tweening.Core.DOGetter<double> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_double_Event target = new DG_Tweening_Core_DOGetter_double_Event(func, self);
            DG.Tweening.Core.DOGetter<double> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<double> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(double param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(double param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public DG.Tweening.Core.DOSetter<double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<double> fn = delegate(double param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func);
            DG.Tweening.Core.DOSetter<double> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_double_Event target = new DG_Tweening_Core_DOSetter_double_Event(func, self);
            DG.Tweening.Core.DOSetter<double> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<double> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public int Call()
        {
            func.BeginPCall();
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public int CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            int ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    public DG.Tweening.Core.DOGetter<int> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<int> fn = delegate() { return default(int); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func);
            DG.Tweening.Core.DOGetter<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_int_Event target = new DG_Tweening_Core_DOGetter_int_Event(func, self);
            DG.Tweening.Core.DOGetter<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<int>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<int> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public DG.Tweening.Core.DOSetter<int> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<int> fn = delegate(int param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func);
            DG.Tweening.Core.DOSetter<int> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_int_Event target = new DG_Tweening_Core_DOSetter_int_Event(func, self);
            DG.Tweening.Core.DOSetter<int> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(uint param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(uint param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public long Call()
        {
            func.BeginPCall();
            func.PCall();
            long ret = func.CheckValue<long>();
            func.EndPCall();
            return ret;
        }

        public long CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            long ret = func.CheckValue<long>();
            func.EndPCall();
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(long param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(long param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public ulong Call()
        {
            func.BeginPCall();
            func.PCall();
            ulong ret = func.CheckValue<ulong>();
            func.EndPCall();
            return ret;
        }

        public ulong CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            ulong ret = func.CheckValue<ulong>();
            func.EndPCall();
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(ulong param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(ulong param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public string Call()
        {
            func.BeginPCall();
            func.PCall();
            string ret = func.CheckString();
            func.EndPCall();
            return ret;
        }

        public string CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            string ret = func.CheckString();
            func.EndPCall();
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Vector2 Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector2 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
            func.EndPCall();
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector2 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Vector3 Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector3 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
            func.EndPCall();
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Vector4 Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Vector4 CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
            func.EndPCall();
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector4 param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Quaternion Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Quaternion CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
            func.EndPCall();
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Quaternion param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Color Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Color CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
            func.EndPCall();
            return ret;
        }
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Color param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Color param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.Rect Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Rect CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
            func.EndPCall();
            return ret;
        }
    }

    public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> fn = delegate() { return default(UnityEngine.Rect); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.Rect> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Rect param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> fn = delegate(UnityEngine.Rect param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.Rect> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public UnityEngine.RectOffset Call()
        {
            func.BeginPCall();
            func.PCall();
            UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
            func.EndPCall();
            return ret;
        }

        public UnityEngine.RectOffset CallWithSelf()
        {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
            func.EndPCall();
            return ret;
        }
    }

    public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> fn = delegate() { return default(UnityEngine.RectOffset); };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
    {
        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func)
        {
        }

        public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.RectOffset param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> fn = delegate(UnityEngine.RectOffset param0) { };
            return fn;
        }

        if (!flag)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    class CameraPathBezierAnimator_AnimationStartedEventHandler_Event : LuaDelegate
    {
        public CameraPathBezierAnimator_AnimationStartedEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public CameraPathBezierAnimator_AnimationStartedEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public CameraPathBezierAnimator.AnimationStartedEventHandler CameraPathBezierAnimator_AnimationStartedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            CameraPathBezierAnimator.AnimationStartedEventHandler fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            CameraPathBezierAnimator_AnimationStartedEventHandler_Event target = new CameraPathBezierAnimator_AnimationStartedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationStartedEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            CameraPathBezierAnimator_AnimationStartedEventHandler_Event target = new CameraPathBezierAnimator_AnimationStartedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationStartedEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationStartedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationStartedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationStartedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationStartedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class CameraPathBezierAnimator_AnimationPausedEventHandler_Event : LuaDelegate
    {
        public CameraPathBezierAnimator_AnimationPausedEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public CameraPathBezierAnimator_AnimationPausedEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public CameraPathBezierAnimator.AnimationPausedEventHandler CameraPathBezierAnimator_AnimationPausedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            CameraPathBezierAnimator.AnimationPausedEventHandler fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            CameraPathBezierAnimator_AnimationPausedEventHandler_Event target = new CameraPathBezierAnimator_AnimationPausedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationPausedEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            CameraPathBezierAnimator_AnimationPausedEventHandler_Event target = new CameraPathBezierAnimator_AnimationPausedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationPausedEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationPausedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationPausedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationPausedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationPausedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class CameraPathBezierAnimator_AnimationStoppedEventHandler_Event : LuaDelegate
    {
        public CameraPathBezierAnimator_AnimationStoppedEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public CameraPathBezierAnimator_AnimationStoppedEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public CameraPathBezierAnimator.AnimationStoppedEventHandler CameraPathBezierAnimator_AnimationStoppedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            CameraPathBezierAnimator.AnimationStoppedEventHandler fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            CameraPathBezierAnimator_AnimationStoppedEventHandler_Event target = new CameraPathBezierAnimator_AnimationStoppedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationStoppedEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            CameraPathBezierAnimator_AnimationStoppedEventHandler_Event target = new CameraPathBezierAnimator_AnimationStoppedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationStoppedEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationStoppedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationStoppedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationStoppedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationStoppedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class CameraPathBezierAnimator_AnimationFinishedEventHandler_Event : LuaDelegate
    {
        public CameraPathBezierAnimator_AnimationFinishedEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public CameraPathBezierAnimator_AnimationFinishedEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public CameraPathBezierAnimator.AnimationFinishedEventHandler CameraPathBezierAnimator_AnimationFinishedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            CameraPathBezierAnimator.AnimationFinishedEventHandler fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            CameraPathBezierAnimator_AnimationFinishedEventHandler_Event target = new CameraPathBezierAnimator_AnimationFinishedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationFinishedEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            CameraPathBezierAnimator_AnimationFinishedEventHandler_Event target = new CameraPathBezierAnimator_AnimationFinishedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationFinishedEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationFinishedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationFinishedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationFinishedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationFinishedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class CameraPathBezierAnimator_AnimationLoopedEventHandler_Event : LuaDelegate
    {
        public CameraPathBezierAnimator_AnimationLoopedEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public CameraPathBezierAnimator_AnimationLoopedEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public CameraPathBezierAnimator.AnimationLoopedEventHandler CameraPathBezierAnimator_AnimationLoopedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            CameraPathBezierAnimator.AnimationLoopedEventHandler fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            CameraPathBezierAnimator_AnimationLoopedEventHandler_Event target = new CameraPathBezierAnimator_AnimationLoopedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationLoopedEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            CameraPathBezierAnimator_AnimationLoopedEventHandler_Event target = new CameraPathBezierAnimator_AnimationLoopedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationLoopedEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationLoopedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationLoopedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationLoopedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationLoopedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class CameraPathBezierAnimator_AnimationPingPongEventHandler_Event : LuaDelegate
    {
        public CameraPathBezierAnimator_AnimationPingPongEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public CameraPathBezierAnimator_AnimationPingPongEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public CameraPathBezierAnimator.AnimationPingPongEventHandler CameraPathBezierAnimator_AnimationPingPongEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            CameraPathBezierAnimator.AnimationPingPongEventHandler fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            CameraPathBezierAnimator_AnimationPingPongEventHandler_Event target = new CameraPathBezierAnimator_AnimationPingPongEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationPingPongEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            CameraPathBezierAnimator_AnimationPingPongEventHandler_Event target = new CameraPathBezierAnimator_AnimationPingPongEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationPingPongEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationPingPongEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationPingPongEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationPingPongEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationPingPongEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event : LuaDelegate
    {
        public CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public CameraPathBezierAnimator.AnimationPointReachedEventHandler CameraPathBezierAnimator_AnimationPointReachedEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            CameraPathBezierAnimator.AnimationPointReachedEventHandler fn = delegate() { };
            return fn;
        }

        if (!flag)
        {
            CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event target = new CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationPointReachedEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event target = new CameraPathBezierAnimator_AnimationPointReachedEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationPointReachedEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationPointReachedEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationPointReachedEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationPointReachedEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationPointReachedEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event : LuaDelegate
    {
        public CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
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

    public CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler fn = delegate(int param0) { };
            return fn;
        }

        if (!flag)
        {
            CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event target = new CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event(func);
            CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event target = new CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler_Event(func, self);
            CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler), L, pos);
    }

    void Push_CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler(IntPtr L, CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class System_Action_LoadingPanel_Event : LuaDelegate
    {
        public System_Action_LoadingPanel_Event(LuaFunction func) : base(func)
        {
        }

        public System_Action_LoadingPanel_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(LoadingPanel param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(LoadingPanel param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public System.Action<LoadingPanel> System_Action_LoadingPanel(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            System.Action<LoadingPanel> fn = delegate(LoadingPanel param0) { };
            return fn;
        }

        if (!flag)
        {
            System_Action_LoadingPanel_Event target = new System_Action_LoadingPanel_Event(func);
            System.Action<LoadingPanel> d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            System_Action_LoadingPanel_Event target = new System_Action_LoadingPanel_Event(func, self);
            System.Action<LoadingPanel> d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_System_Action_LoadingPanel(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<LoadingPanel>), L, pos);
    }

    void Push_System_Action_LoadingPanel(IntPtr L, System.Action<LoadingPanel> o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_Video_VideoPlayer_EventHandler_Event : LuaDelegate
    {
        public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Video.VideoPlayer param0)
        {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Video.VideoPlayer param0)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.Video.VideoPlayer.EventHandler UnityEngine_Video_VideoPlayer_EventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Video.VideoPlayer.EventHandler fn = delegate(UnityEngine.Video.VideoPlayer param0) { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Video_VideoPlayer_EventHandler_Event target = new UnityEngine_Video_VideoPlayer_EventHandler_Event(func);
            UnityEngine.Video.VideoPlayer.EventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Video_VideoPlayer_EventHandler_Event target = new UnityEngine_Video_VideoPlayer_EventHandler_Event(func, self);
            UnityEngine.Video.VideoPlayer.EventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.EventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.EventHandler o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event : LuaDelegate
    {
        public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Video.VideoPlayer param0, string param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, string param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.Video.VideoPlayer.ErrorEventHandler UnityEngine_Video_VideoPlayer_ErrorEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Video.VideoPlayer.ErrorEventHandler fn = delegate(UnityEngine.Video.VideoPlayer param0, string param1) { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event target = new UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func);
            UnityEngine.Video.VideoPlayer.ErrorEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event target = new UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func, self);
            UnityEngine.Video.VideoPlayer.ErrorEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.ErrorEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_Video_VideoPlayer_TimeEventHandler_Event : LuaDelegate
    {
        public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Video.VideoPlayer param0, double param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, double param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.Video.VideoPlayer.TimeEventHandler UnityEngine_Video_VideoPlayer_TimeEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Video.VideoPlayer.TimeEventHandler fn = delegate(UnityEngine.Video.VideoPlayer param0, double param1) { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Video_VideoPlayer_TimeEventHandler_Event target = new UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func);
            UnityEngine.Video.VideoPlayer.TimeEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Video_VideoPlayer_TimeEventHandler_Event target = new UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func, self);
            UnityEngine.Video.VideoPlayer.TimeEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.TimeEventHandler o)
    {
        ToLua.Push(L, o);
    }

    class UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event : LuaDelegate
    {
        public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func) : base(func)
        {
        }

        public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self)
        {
        }

        public void Call(UnityEngine.Video.VideoPlayer param0, long param1)
        {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, long param1)
        {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    public UnityEngine.Video.VideoPlayer.FrameReadyEventHandler UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
        if (func == null)
        {
            UnityEngine.Video.VideoPlayer.FrameReadyEventHandler fn = delegate(UnityEngine.Video.VideoPlayer param0, long param1) { };
            return fn;
        }

        if (!flag)
        {
            UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event target = new UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func);
            UnityEngine.Video.VideoPlayer.FrameReadyEventHandler d = target.Call;
            target.method = d.Method;
            return d;
        }
        else
        {
            UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event target = new UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func, self);
            UnityEngine.Video.VideoPlayer.FrameReadyEventHandler d = target.CallWithSelf;
            target.method = d.Method;
            return d;
        }
    }

    bool Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.FrameReadyEventHandler o)
    {
        ToLua.Push(L, o);
    }
}
