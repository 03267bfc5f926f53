/*
 * Each nested class wraps one Lua function so C# code can call it with typed arguments and get
 * back a typed result. A value-returning method follows a fixed sequence: BeginPCall opens the
 * call, the arguments are pushed from left to right, PCall runs the function, a Check method reads
 * the result, and EndPCall closes the call. Call pushes only the declared arguments. CallWithSelf
 * first pushes the table given to the two-argument constructor, so the Lua function receives that
 * table as its first parameter, as a colon-defined Lua method would. Parameterless void wrappers
 * may use func.Call for the no-table form, but they need the full sequence when a table is pushed.
 */
using LuaInterface;

using System;
using System.Collections.Generic;

public partial class DelegateFactory {
    /// <summary>
    /// Wraps a parameterless Lua function that returns a boolean. The one-argument constructor
    /// binds only the function; the two-argument constructor also hands the base class the table
    /// that CallWithSelf pushes.
    /// </summary>
    private class UICamera_GetAnyKeyFunc_Event : LuaInterface.LuaDelegate {
        public UICamera_GetAnyKeyFunc_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        /// <summary>
        /// Use this constructor only when the Lua function expects its owning table as the first
        /// argument; otherwise CallWithSelf would push a table the function does not expect.
        /// </summary>
        public UICamera_GetAnyKeyFunc_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// Nothing is pushed between BeginPCall and PCall, so Lua runs the function with zero
        /// arguments; the first result is then converted by CheckBoolean.
        /// </summary>
        public System.Boolean Call() {
            func.BeginPCall();
            func.PCall();
            // The result is taken while the call is still open, between PCall and EndPCall; every
            // value-returning method in this file keeps that order.
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The same sequence as Call, except self is pushed first, so the Lua function sees the
        /// bound table as its only argument.
        /// </summary>
        public System.Boolean CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Passes one integer to Lua and expects a UICamera.MouseOrTouch object back, converting it
    /// with a type-checked read.
    /// </summary>
    private class UICamera_GetMouseDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_GetMouseDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_GetMouseDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// Lua receives the integer as its single argument; the value it returns must be a
        /// UICamera.MouseOrTouch for CheckObject to accept it.
        /// </summary>
        public UICamera.MouseOrTouch Call(System.Int32 param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // CheckObject is given the expected type, and the cast then narrows its object result
            // to the declared return type.
            UICamera.MouseOrTouch ret = (UICamera.MouseOrTouch)func.CheckObject(typeof (UICamera.MouseOrTouch));
            func.EndPCall();
            return ret;
        }

        /// <summary>
        /// The Lua function receives (self, param0); pushing self after param0 would swap the two
        /// on the Lua side.
        /// </summary>
        public UICamera.MouseOrTouch CallWithSelf(System.Int32 param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            UICamera.MouseOrTouch ret = (UICamera.MouseOrTouch)func.CheckObject(typeof (UICamera.MouseOrTouch));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Like the mouse lookup, but with a boolean second argument. Lua receives (param0, param1), or
    /// (self, param0, param1) when the bound form is used.
    /// </summary>
    private class UICamera_GetTouchDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_GetTouchDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_GetTouchDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// Arguments are pushed in declaration order, the integer first and then the boolean.
        /// </summary>
        public UICamera.MouseOrTouch Call(System.Int32 param0, System.Boolean param1) {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            UICamera.MouseOrTouch ret = (UICamera.MouseOrTouch)func.CheckObject(typeof (UICamera.MouseOrTouch));
            func.EndPCall();
            return ret;
        }

        public UICamera.MouseOrTouch CallWithSelf(System.Int32 param0, System.Boolean param1) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            UICamera.MouseOrTouch ret = (UICamera.MouseOrTouch)func.CheckObject(typeof (UICamera.MouseOrTouch));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A void wrapper that takes one integer; no result is read, so EndPCall follows PCall
    /// directly.
    /// </summary>
    private class UICamera_RemoveTouchDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_RemoveTouchDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_RemoveTouchDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call(System.Int32 param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        /// <summary>
        /// With the bound table, the Lua function receives two arguments: the table first, then the
        /// integer.
        /// </summary>
        public void CallWithSelf(System.Int32 param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback.
    /// </summary>
    private class UICamera_OnScreenResize_Event : LuaInterface.LuaDelegate {
        public UICamera_OnScreenResize_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_OnScreenResize_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// With no arguments and no result, the single func.Call replaces the BeginPCall, PCall and
        /// EndPCall sequence.
        /// </summary>
        public void Call() {
            func.Call();
        }

        /// <summary>
        /// This form cannot use func.Call because self must be pushed between BeginPCall and PCall.
        /// </summary>
        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback, laid out like the screen-resize wrapper: func.Call when no
    /// table is bound, and the full sequence when one is.
    /// </summary>
    private class UICamera_OnCustomInput_Event : LuaInterface.LuaDelegate {
        public UICamera_OnCustomInput_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_OnCustomInput_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback; the no-table form delegates to func.Call, and the table form
    /// pushes self as the only argument.
    /// </summary>
    private class UICamera_OnSchemeChange_Event : LuaInterface.LuaDelegate {
        public UICamera_OnSchemeChange_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_OnSchemeChange_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a single GameObject to Lua through the generic PushSealed overload instead of plain
    /// Push.
    /// </summary>
    private class UICamera_VoidDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_VoidDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_VoidDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// The GameObject is the function's only argument; nothing is returned to C#.
        /// </summary>
        public void Call(UnityEngine.GameObject param0) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0) {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and a boolean, with the GameObject always first on the Lua side.
    /// </summary>
    private class UICamera_BoolDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_BoolDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_BoolDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// Lua receives (GameObject, boolean); the boolean goes through the ordinary Push overload.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, System.Boolean param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, System.Boolean param1) {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and a float; the float is widened to double before it reaches Lua.
    /// </summary>
    private class UICamera_FloatDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_FloatDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_FloatDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call(UnityEngine.GameObject param0, System.Single param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            // Widening to double keeps the float's own rounding: 0.25f arrives as exactly 0.25,
            // but 0.1f arrives as about 0.100000001490116, not 0.1.
            func.Push((System.Double)param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, System.Single param1) {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            // The same widening applies here, after self and the GameObject have been pushed.
            func.Push((System.Double)param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and a Vector2; the vector goes through the Vector2 overload of Push.
    /// </summary>
    private class UICamera_VectorDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_VectorDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_VectorDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// Lua receives (GameObject, Vector2), or (self, GameObject, Vector2) in the bound form.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, UnityEngine.Vector2 param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.Vector2 param1) {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards two GameObjects, both through PushSealed. The order of the arguments is kept, so
    /// param0 becomes the first Lua parameter and param1 the second.
    /// </summary>
    private class UICamera_ObjectDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_ObjectDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_ObjectDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call(UnityEngine.GameObject param0, UnityEngine.GameObject param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PushSealed<UnityEngine.GameObject>(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.GameObject param1) {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PushSealed<UnityEngine.GameObject>(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and a KeyCode enum value; the enum goes through its own Push overload.
    /// </summary>
    private class UICamera_KeyCodeDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_KeyCodeDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_KeyCodeDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call(UnityEngine.GameObject param0, UnityEngine.KeyCode param1) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, UnityEngine.KeyCode param1) {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards one Vector2 and no GameObject; the void wrapper reads no result.
    /// </summary>
    private class UICamera_MoveDelegate_Event : LuaInterface.LuaDelegate {
        public UICamera_MoveDelegate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_MoveDelegate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call(UnityEngine.Vector2 param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Vector2 param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Calls a parameterless Lua function and returns its numeric result as an integer.
    /// </summary>
    private class UICamera_GetTouchCountCallback_Event : LuaInterface.LuaDelegate {
        public UICamera_GetTouchCountCallback_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_GetTouchCountCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public System.Int32 Call() {
            func.BeginPCall();
            func.PCall();
            // The number from CheckNumber is cast to int, which drops the fraction toward zero: a
            // Lua result of 3.9 gives 3, and -1.5 gives -1.
            System.Int32 ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public System.Int32 CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            // The bound form applies the same truncating cast after the call with self as the only
            // argument.
            System.Int32 ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Passes an integer to Lua and expects a UICamera.Touch object back.
    /// </summary>
    private class UICamera_GetTouchCallback_Event : LuaInterface.LuaDelegate {
        public UICamera_GetTouchCallback_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICamera_GetTouchCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public UICamera.Touch Call(System.Int32 param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            // The returned value must satisfy CheckObject for UICamera.Touch before the cast is
            // applied.
            UICamera.Touch ret = (UICamera.Touch)func.CheckObject(typeof (UICamera.Touch));
            func.EndPCall();
            return ret;
        }

        public UICamera.Touch CallWithSelf(System.Int32 param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            UICamera.Touch ret = (UICamera.Touch)func.CheckObject(typeof (UICamera.Touch));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Passes a string to Lua and returns the result as a byte array read through CheckByteBuffer.
    /// </summary>
    private class Localization_LoadFunction_Event : LuaInterface.LuaDelegate {
        public Localization_LoadFunction_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public Localization_LoadFunction_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// The string is the Lua function's single argument, and the value it returns is read as a
        /// byte buffer rather than as a string.
        /// </summary>
        public System.Byte[] Call(System.String param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            System.Byte[] ret = func.CheckByteBuffer();
            func.EndPCall();
            return ret;
        }

        public System.Byte[] CallWithSelf(System.String param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            System.Byte[] ret = func.CheckByteBuffer();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A parameterless void notification; only the bound form needs the explicit call sequence.
    /// </summary>
    private class Localization_OnLocalizeNotification_Event : LuaInterface.LuaDelegate {
        public Localization_OnLocalizeNotification_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public Localization_OnLocalizeNotification_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback, built the same way: func.Call without a table, and
    /// BeginPCall, Push(self), PCall, EndPCall with one.
    /// </summary>
    private class UIRect_OnAnchorFinishCallBack_Event : LuaInterface.LuaDelegate {
        public UIRect_OnAnchorFinishCallBack_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIRect_OnAnchorFinishCallBack_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback that follows the same two-path layout as the other no-argument
    /// notifications.
    /// </summary>
    private class UIWidget_OnDimensionsChanged_Event : LuaInterface.LuaDelegate {
        public UIWidget_OnDimensionsChanged_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIWidget_OnDimensionsChanged_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards five arguments: a widget, an integer and three typed lists. Nothing is returned, so
    /// any change Lua makes can reach C# only through the objects it was handed.
    /// </summary>
    private class UIWidget_OnPostFillCallback_Event : LuaInterface.LuaDelegate {
        public UIWidget_OnPostFillCallback_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIWidget_OnPostFillCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call(UIWidget param0, System.Int32 param1, System.Collections.Generic.List<UnityEngine.Vector3> param2, System.Collections.Generic.List<UnityEngine.Vector2> param3, System.Collections.Generic.List<UnityEngine.Color> param4) {
            func.BeginPCall();
            // The widget and the integer use plain Push, while each list uses PushSealed with its
            // exact generic type. Lua receives them in the order widget, integer, Vector3 list,
            // Vector2 list, Color list.
            func.Push(param0);
            func.Push(param1);
            func.PushSealed<System.Collections.Generic.List<UnityEngine.Vector3>>(param2);
            func.PushSealed<System.Collections.Generic.List<UnityEngine.Vector2>>(param3);
            func.PushSealed<System.Collections.Generic.List<UnityEngine.Color>>(param4);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UIWidget param0, System.Int32 param1, System.Collections.Generic.List<UnityEngine.Vector3> param2, System.Collections.Generic.List<UnityEngine.Vector2> param3, System.Collections.Generic.List<UnityEngine.Color> param4) {
            func.BeginPCall();
            // In the bound form, self takes the first Lua parameter and the five arguments shift
            // one place to the right.
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PushSealed<System.Collections.Generic.List<UnityEngine.Vector3>>(param2);
            func.PushSealed<System.Collections.Generic.List<UnityEngine.Vector2>>(param3);
            func.PushSealed<System.Collections.Generic.List<UnityEngine.Color>>(param4);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a single Material; the void wrapper reads no result.
    /// </summary>
    private class UIDrawCall_OnRenderCallback_Event : LuaInterface.LuaDelegate {
        public UIDrawCall_OnRenderCallback_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIDrawCall_OnRenderCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call(UnityEngine.Material param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.Material param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Passes a Vector3 to Lua and returns the boolean result.
    /// </summary>
    private class UIWidget_HitCheck_Event : LuaInterface.LuaDelegate {
        public UIWidget_HitCheck_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIWidget_HitCheck_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// The vector is the only argument unless a table is bound; CheckBoolean reads the first
        /// result.
        /// </summary>
        public System.Boolean Call(UnityEngine.Vector3 param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public System.Boolean CallWithSelf(UnityEngine.Vector3 param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Passes a string to Lua and returns the string it produces, read with CheckString.
    /// </summary>
    private class UILabel_ModifierFunc_Event : LuaInterface.LuaDelegate {
        public UILabel_ModifierFunc_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UILabel_ModifierFunc_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// The input string is pushed as is, and the value returned to C# is whatever string the
        /// Lua function returns.
        /// </summary>
        public System.String Call(System.String param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            System.String ret = func.CheckString();
            func.EndPCall();
            return ret;
        }

        public System.String CallWithSelf(System.String param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            System.String ret = func.CheckString();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Passes a boolean to Lua and returns a boolean.
    /// </summary>
    private class UIToggle_Validate_Event : LuaInterface.LuaDelegate {
        public UIToggle_Validate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIToggle_Validate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// The argument and the result are independent booleans, and the result comes from
        /// CheckBoolean after PCall.
        /// </summary>
        public System.Boolean Call(System.Boolean param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }

        public System.Boolean CallWithSelf(System.Boolean param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            System.Boolean ret = func.CheckBoolean();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A parameterless void callback.
    /// </summary>
    private class UIProgressBar_OnDragFinished_Event : LuaInterface.LuaDelegate {
        public UIProgressBar_OnDragFinished_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIProgressBar_OnDragFinished_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback with the same layout.
    /// </summary>
    private class UIGrid_OnReposition_Event : LuaInterface.LuaDelegate {
        public UIGrid_OnReposition_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIGrid_OnReposition_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Adapts a Lua function to a Comparison&lt;Transform&gt;, so only the sign of the integer
    /// result matters: negative puts param0 first, zero means equal, and positive puts param1
    /// first.
    /// </summary>
    private class System_Comparison_UnityEngine_Transform_Event : LuaInterface.LuaDelegate {
        public System_Comparison_UnityEngine_Transform_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public System_Comparison_UnityEngine_Transform_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public System.Int32 Call(UnityEngine.Transform param0, UnityEngine.Transform param1) {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            // The truncating cast can change the meaning of a fractional result: a Lua result of
            // 0.5 becomes 0 and is treated as equal, while -0.5 also becomes 0.
            System.Int32 ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public System.Int32 CallWithSelf(UnityEngine.Transform param0, UnityEngine.Transform param1) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            System.Int32 ret = (int)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Passes a string, an integer and a character to Lua, and returns the character that Lua gives
    /// back.
    /// </summary>
    private class UIInput_OnValidate_Event : LuaInterface.LuaDelegate {
        public UIInput_OnValidate_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIInput_OnValidate_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public System.Char Call(System.String param0, System.Int32 param1, System.Char param2) {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            // The char is pushed as its integer code, so Lua sees a number, not a one-letter
            // string: 'a' arrives as 97.
            func.Push((int)param2);
            func.PCall();
            // The numeric result is cast back to char: 97 returns 'a', and 0 returns the null
            // character '\0'.
            System.Char ret = (System.Char)func.CheckNumber();
            func.EndPCall();
            return ret;
        }

        public System.Char CallWithSelf(System.String param0, System.Int32 param1, System.Char param2) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            // The bound form pushes the same integer code for the character, after self, the
            // string and the integer.
            func.Push((int)param2);
            func.PCall();
            System.Char ret = (System.Char)func.CheckNumber();
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// A parameterless void notification.
    /// </summary>
    private class UIScrollView_OnDragNotification_Event : LuaInterface.LuaDelegate {
        public UIScrollView_OnDragNotification_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIScrollView_OnDragNotification_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback with the same func.Call shortcut for the no-table form.
    /// </summary>
    private class UITable_OnReposition_Event : LuaInterface.LuaDelegate {
        public UITable_OnReposition_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UITable_OnReposition_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a GameObject and two integers; the GameObject goes through PushSealed and the
    /// integers through Push.
    /// </summary>
    private class UIWrapContent_OnInitializeItem_Event : LuaInterface.LuaDelegate {
        public UIWrapContent_OnInitializeItem_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIWrapContent_OnInitializeItem_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// Lua receives (GameObject, param1, param2) in declaration order; swapping the two integer
        /// pushes would swap their meaning on the Lua side.
        /// </summary>
        public void Call(UnityEngine.GameObject param0, System.Int32 param1, System.Int32 param2) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0, System.Int32 param1, System.Int32 param2) {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.Push(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback.
    /// </summary>
    private class UIPanel_OnGeometryUpdated_Event : LuaInterface.LuaDelegate {
        public UIPanel_OnGeometryUpdated_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIPanel_OnGeometryUpdated_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a single UIPanel through plain Push.
    /// </summary>
    private class UIPanel_OnClippingMoved_Event : LuaInterface.LuaDelegate {
        public UIPanel_OnClippingMoved_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIPanel_OnClippingMoved_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call(UIPanel param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UIPanel param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Passes a widget and a Material to Lua and expects a Material back.
    /// </summary>
    private class UIPanel_OnCreateMaterial_Event : LuaInterface.LuaDelegate {
        public UIPanel_OnCreateMaterial_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIPanel_OnCreateMaterial_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public UnityEngine.Material Call(UIWidget param0, UnityEngine.Material param1) {
            func.BeginPCall();
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            // The returned value is read through CheckObject with the Material type, then cast.
            // The result may be a different Material from param1, depending on what Lua returns.
            UnityEngine.Material ret = (UnityEngine.Material)func.CheckObject(typeof (UnityEngine.Material));
            func.EndPCall();
            return ret;
        }

        public UnityEngine.Material CallWithSelf(UIWidget param0, UnityEngine.Material param1) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.Push(param1);
            func.PCall();
            UnityEngine.Material ret = (UnityEngine.Material)func.CheckObject(typeof (UnityEngine.Material));
            func.EndPCall();
            return ret;
        }
    }

    /// <summary>
    /// Forwards three arguments: the UIDrawCall and the MeshRenderer through plain Push, and the
    /// MeshFilter through PushSealed.
    /// </summary>
    private class UIDrawCall_OnCreateDrawCall_Event : LuaInterface.LuaDelegate {
        public UIDrawCall_OnCreateDrawCall_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UIDrawCall_OnCreateDrawCall_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// Lua receives them in the order UIDrawCall, MeshFilter, MeshRenderer, with no result read
        /// back.
        /// </summary>
        public void Call(UIDrawCall param0, UnityEngine.MeshFilter param1, UnityEngine.MeshRenderer param2) {
            func.BeginPCall();
            func.Push(param0);
            func.PushSealed<UnityEngine.MeshFilter>(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UIDrawCall param0, UnityEngine.MeshFilter param1, UnityEngine.MeshRenderer param2) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PushSealed<UnityEngine.MeshFilter>(param1);
            func.Push(param2);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback.
    /// </summary>
    private class SpringPanel_OnFinished_Event : LuaInterface.LuaDelegate {
        public SpringPanel_OnFinished_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public SpringPanel_OnFinished_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a single GameObject through PushSealed, the same way as the GameObject-only
    /// UICamera wrapper.
    /// </summary>
    private class UICenterOnChild_OnCenterCallback_Event : LuaInterface.LuaDelegate {
        public UICenterOnChild_OnCenterCallback_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public UICenterOnChild_OnCenterCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call(UnityEngine.GameObject param0) {
            func.BeginPCall();
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(UnityEngine.GameObject param0) {
            func.BeginPCall();
            func.Push(self);
            func.PushSealed<UnityEngine.GameObject>(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// Forwards a single string to Lua and returns nothing.
    /// </summary>
    private class MyUICenterOnChild_OnFinishedCallback_Event : LuaInterface.LuaDelegate {
        public MyUICenterOnChild_OnFinishedCallback_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public MyUICenterOnChild_OnFinishedCallback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        /// <summary>
        /// The string is pushed as the only argument unless a table is bound, in which case it
        /// becomes the second argument.
        /// </summary>
        public void Call(System.String param0) {
            func.BeginPCall();
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }

        public void CallWithSelf(System.String param0) {
            func.BeginPCall();
            func.Push(self);
            func.Push(param0);
            func.PCall();
            func.EndPCall();
        }
    }

    /// <summary>
    /// A parameterless void callback. As with the other such wrappers, Call uses func.Call and
    /// CallWithSelf builds the call by hand so it can push the bound table.
    /// </summary>
    private class EventDelegate_Callback_Event : LuaInterface.LuaDelegate {
        public EventDelegate_Callback_Event(LuaInterface.LuaFunction func) : base(func) {
        }

        public EventDelegate_Callback_Event(LuaInterface.LuaFunction func, LuaInterface.LuaTable self) : base(func, self) {
        }

        public void Call() {
            func.Call();
        }

        public void CallWithSelf() {
            func.BeginPCall();
            func.Push(self);
            func.PCall();
            func.EndPCall();
        }
    }
}
