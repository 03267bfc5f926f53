/*
 * Exposes the UIScrollViewCurvesSort component to Lua through ToLua. Register declares the class
 * with UISelfComponent as its base, then binds three instance methods, an equality metamethod, a
 * string conversion, and a getter and setter pair for each of twenty-two fields. Every bound
 * function receives the Lua state pointer and reads its arguments from stack slots: slot 1 is the
 * component, and slot 2 is the new value for setters. Each returns the number of values it pushed,
 * which is 1 for getters and equality and 0 for methods and setters. Exceptions are caught and
 * passed to toluaL_exception, so C# failures surface as Lua errors instead of crossing the native
 * boundary.
 */
using System;

/// <summary>
/// The wrapper is static and holds no fields. Every call reads the component fresh from the Lua
/// stack, and all state stays on the UIScrollViewCurvesSort instance.
/// </summary>
public class UIScrollViewCurvesSortWrap
{
    /// <summary>
    /// Must run on the LuaState before any Lua script touches these members. Adding a member means
    /// adding its RegFunction or RegVar line between BeginClass and EndClass and writing the
    /// matching static callback below.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // UISelfComponent is named as the base type, so Lua sees this class as derived from that
        // one.
        L.BeginClass(typeof(UIScrollViewCurvesSort), typeof(UISelfComponent), null);
        // These three methods take no argument besides the component, so Lua calls them with colon
        // syntax, for example view:CollectChild(), which places the component in slot 1.
        L.RegFunction("CollectChild", new LuaInterface.LuaCSFunction(CollectChild));
        L.RegFunction("MoveToTargetIndex", new LuaInterface.LuaCSFunction(MoveToTargetIndex));
        L.RegFunction("MoveToNearIndex", new LuaInterface.LuaCSFunction(MoveToNearIndex));
        // __eq makes Lua's == compare through UnityEngine.Object equality instead of by identity
        // of the Lua-side values.
        L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
        // __tostring reuses the shared ToLua helper instead of a class-specific callback.
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        // Each RegVar pairs a getter and a setter under one Lua field name. Reading view.uiRoot
        // runs get_uiRoot and assigning it runs set_uiRoot, so every field listed here is both
        // readable and writable from Lua.
        L.RegVar("uiRoot", new LuaInterface.LuaCSFunction(get_uiRoot), new LuaInterface.LuaCSFunction(set_uiRoot));
        L.RegVar("middlePoint", new LuaInterface.LuaCSFunction(get_middlePoint), new LuaInterface.LuaCSFunction(set_middlePoint));
        L.RegVar("scrollView", new LuaInterface.LuaCSFunction(get_scrollView), new LuaInterface.LuaCSFunction(set_scrollView));
        L.RegVar("positionCurve", new LuaInterface.LuaCSFunction(get_positionCurve), new LuaInterface.LuaCSFunction(set_positionCurve));
        // curveValueScale, spaceCurveValueScale and centerPosDiffer cross as integers. Their
        // setters truncate fractional Lua numbers, as traced in set_curveValueScale.
        L.RegVar("curveValueScale", new LuaInterface.LuaCSFunction(get_curveValueScale), new LuaInterface.LuaCSFunction(set_curveValueScale));
        L.RegVar("canSpace", new LuaInterface.LuaCSFunction(get_canSpace), new LuaInterface.LuaCSFunction(set_canSpace));
        L.RegVar("spaceCurve", new LuaInterface.LuaCSFunction(get_spaceCurve), new LuaInterface.LuaCSFunction(set_spaceCurve));
        L.RegVar("spaceCurveValueScale", new LuaInterface.LuaCSFunction(get_spaceCurveValueScale), new LuaInterface.LuaCSFunction(set_spaceCurveValueScale));
        L.RegVar("centerPosDiffer", new LuaInterface.LuaCSFunction(get_centerPosDiffer), new LuaInterface.LuaCSFunction(set_centerPosDiffer));
        L.RegVar("canScale", new LuaInterface.LuaCSFunction(get_canScale), new LuaInterface.LuaCSFunction(set_canScale));
        L.RegVar("scaleCurve", new LuaInterface.LuaCSFunction(get_scaleCurve), new LuaInterface.LuaCSFunction(set_scaleCurve));
        L.RegVar("lastRestrictValue", new LuaInterface.LuaCSFunction(get_lastRestrictValue), new LuaInterface.LuaCSFunction(set_lastRestrictValue));
        // targetIndex, isAutoMoving and movingStrength are plain int and bool fields here. The
        // wrapper applies no range check to them.
        L.RegVar("targetIndex", new LuaInterface.LuaCSFunction(get_targetIndex), new LuaInterface.LuaCSFunction(set_targetIndex));
        L.RegVar("isAutoMoving", new LuaInterface.LuaCSFunction(get_isAutoMoving), new LuaInterface.LuaCSFunction(set_isAutoMoving));
        L.RegVar("movingStrength", new LuaInterface.LuaCSFunction(get_movingStrength), new LuaInterface.LuaCSFunction(set_movingStrength));
        // afterMovingToCenter holds an Action<int>, so a Lua function can be stored as the
        // callback through its setter.
        L.RegVar("afterMovingToCenter", new LuaInterface.LuaCSFunction(get_afterMovingToCenter), new LuaInterface.LuaCSFunction(set_afterMovingToCenter));
        // The three output...Curves fields are strings that Lua reads and replaces whole. Nothing
        // in this wrapper parses them.
        L.RegVar("outputPosCurves", new LuaInterface.LuaCSFunction(get_outputPosCurves), new LuaInterface.LuaCSFunction(set_outputPosCurves));
        L.RegVar("outputScaleCurves", new LuaInterface.LuaCSFunction(get_outputScaleCurves), new LuaInterface.LuaCSFunction(set_outputScaleCurves));
        L.RegVar("outputSpaceCurves", new LuaInterface.LuaCSFunction(get_outputSpaceCurves), new LuaInterface.LuaCSFunction(set_outputSpaceCurves));
        L.RegVar("showLine", new LuaInterface.LuaCSFunction(get_showLine), new LuaInterface.LuaCSFunction(set_showLine));
        // Both colors cross as UnityEngine.Color struct values, not as object references.
        L.RegVar("centerColor", new LuaInterface.LuaCSFunction(get_centerColor), new LuaInterface.LuaCSFunction(set_centerColor));
        L.RegVar("curvesColor", new LuaInterface.LuaCSFunction(get_curvesColor), new LuaInterface.LuaCSFunction(set_curvesColor));
        // Closes the registration opened by BeginClass.
        L.EndClass();
    }
    /// <summary>
    /// The MonoPInvokeCallback attribute lets this static method be handed to native Lua code as a
    /// LuaCSFunction. AOT platforms such as IL2CPP require it for calls coming back from native
    /// code.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int CollectChild(IntPtr L)
    {
        // The whole body sits in try so that no managed exception escapes into the native Lua
        // caller.
        try
        {
            // Only the component itself is accepted as an argument. Calling with more or fewer
            // arguments raises an error before the method runs.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            // CheckObject verifies that slot 1 holds a UIScrollViewCurvesSort and raises a Lua
            // error otherwise. The field getters and setters below use the unchecked ToObject
            // instead.
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)LuaInterface.ToLua.CheckObject<UIScrollViewCurvesSort>(L, 1);
            obj.CollectChild();
            // Returning 0 tells Lua that the call produced no results, so a Lua caller that
            // expects one gets nil.
            return 0;
        }
        catch (Exception e)
        {
            // toluaL_exception reports the exception as a Lua error. Its return value is passed
            // straight back as this function's result.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int MoveToTargetIndex(IntPtr L)
    {
        try
        {
            // Same one-argument rule as CollectChild. Any extra parameter from Lua raises an error
            // here instead of being ignored.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)LuaInterface.ToLua.CheckObject<UIScrollViewCurvesSort>(L, 1);
            // An exception thrown inside MoveToTargetIndex itself also lands in the catch below
            // and becomes a Lua error.
            obj.MoveToTargetIndex();
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int MoveToNearIndex(IntPtr L)
    {
        try
        {
            // As with the other two methods, the component is the only accepted argument.
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)LuaInterface.ToLua.CheckObject<UIScrollViewCurvesSort>(L, 1);
            // This returns nothing to Lua; any result must be read afterwards through the
            // registered fields.
            obj.MoveToNearIndex();
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(IntPtr L)
    {
        try
        {
            // Lua calls __eq with two operands, and the count check enforces exactly that.
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            // ToObject does not check the type. A value in either slot that is not a
            // UnityEngine.Object makes the cast throw InvalidCastException, which the catch
            // reports as a Lua error.
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            // This uses UnityEngine.Object's overloaded ==, so a destroyed component compares
            // equal to null, and two null operands give true.
            bool o = arg0 == arg1;
            // Exactly one boolean is pushed, which is why the function returns 1.
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_uiRoot(IntPtr L)
    {
        // o is declared before try so the catch can still see whatever was read from slot 1. It
        // passes o to toluaL_exception along with the field-specific message.
        object o = null;
        try
        {
            // ToObject reads slot 1 without a type check. A nil receiver makes the field access
            // throw NullReferenceException, and a receiver of another type makes the cast throw,
            // so both end in the catch.
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Transform ret = ((UIScrollViewCurvesSort)o).uiRoot;
            // The Transform goes through the Unity-object Push path. The single pushed value
            // matches the return of 1.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            // The message names the field, so a nil receiver in Lua reads like an ordinary
            // indexing error.
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiRoot on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_middlePoint(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // This follows the same pattern as get_uiRoot, but for the middlePoint Transform.
            UnityEngine.Transform ret = ((UIScrollViewCurvesSort)o).middlePoint;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index middlePoint on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_scrollView(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // Returns the scrollView reference through Push, which leaves one value on the stack.
            UIScrollView ret = ((UIScrollViewCurvesSort)o).scrollView;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollView on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_positionCurve(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // AnimationCurve goes through PushObject, the general object path, instead of the Push
            // overload used for Transform above.
            UnityEngine.AnimationCurve ret = ((UIScrollViewCurvesSort)o).positionCurve;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index positionCurve on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_curveValueScale(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // lua_pushinteger hands the int to Lua as an integer value.
            int ret = ((UIScrollViewCurvesSort)o).curveValueScale;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curveValueScale on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_canSpace(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // lua_pushboolean maps the bool to Lua true or false.
            bool ret = ((UIScrollViewCurvesSort)o).canSpace;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index canSpace on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_spaceCurve(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // This follows the same PushObject path as positionCurve, but for the space curve.
            UnityEngine.AnimationCurve ret = ((UIScrollViewCurvesSort)o).spaceCurve;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spaceCurve on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_spaceCurveValueScale(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // Pushed as an integer, like curveValueScale.
            int ret = ((UIScrollViewCurvesSort)o).spaceCurveValueScale;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spaceCurveValueScale on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_centerPosDiffer(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // Pushed as an integer. Any fraction set from Lua was already truncated when it was
            // stored.
            int ret = ((UIScrollViewCurvesSort)o).centerPosDiffer;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index centerPosDiffer on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_canScale(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // Pushed as a Lua boolean.
            bool ret = ((UIScrollViewCurvesSort)o).canScale;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index canScale on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_scaleCurve(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // This follows the same PushObject path as the other two curves.
            UnityEngine.AnimationCurve ret = ((UIScrollViewCurvesSort)o).scaleCurve;
            LuaInterface.ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleCurve on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_lastRestrictValue(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // lastRestrictValue is read and written from Lua like any other int field. Nothing
            // here limits when Lua may change it.
            int ret = ((UIScrollViewCurvesSort)o).lastRestrictValue;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lastRestrictValue on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_targetIndex(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // Reports the stored index as an integer. If Lua assigned a fraction, this returns its
            // truncated value.
            int ret = ((UIScrollViewCurvesSort)o).targetIndex;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index targetIndex on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_isAutoMoving(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // Pushed as a Lua boolean. The wrapper itself never changes this flag; only its setter
            // or the component writes it.
            bool ret = ((UIScrollViewCurvesSort)o).isAutoMoving;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isAutoMoving on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_movingStrength(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // Pushed as an integer.
            int ret = ((UIScrollViewCurvesSort)o).movingStrength;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index movingStrength on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_afterMovingToCenter(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // The stored Action<int> is pushed so Lua can read back the current callback.
            System.Action<int> ret = ((UIScrollViewCurvesSort)o).afterMovingToCenter;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index afterMovingToCenter on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_outputPosCurves(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            string ret = ((UIScrollViewCurvesSort)o).outputPosCurves;
            // lua_pushstring sends the current string to Lua.
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index outputPosCurves on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_outputScaleCurves(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            string ret = ((UIScrollViewCurvesSort)o).outputScaleCurves;
            // This works the same way as outputPosCurves, for the scale string.
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index outputScaleCurves on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_outputSpaceCurves(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            string ret = ((UIScrollViewCurvesSort)o).outputSpaceCurves;
            // This works the same way as outputPosCurves, for the space string.
            LuaInterface.LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index outputSpaceCurves on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_showLine(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // Pushed as a Lua boolean.
            bool ret = ((UIScrollViewCurvesSort)o).showLine;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showLine on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_centerColor(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Color ret = ((UIScrollViewCurvesSort)o).centerColor;
            // Color is a struct, so ret is a copy of the field. Changing the pushed value in Lua
            // does not alter centerColor until it is assigned back through set_centerColor.
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index centerColor on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_curvesColor(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            // This is the same copy behaviour as centerColor, for curvesColor.
            UnityEngine.Color ret = ((UIScrollViewCurvesSort)o).curvesColor;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curvesColor on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_uiRoot(IntPtr L)
    {
        object o = null;
        try
        {
            // Slot 1 is the component and slot 2 is the value being assigned, which matches how
            // Lua invokes a field setter.
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // CheckObject raises an error if slot 2 is not a Transform, so a value of the wrong
            // type never reaches the field.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            obj.uiRoot = arg0;
            // Setters push nothing and return 0.
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uiRoot on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_middlePoint(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // This follows the same checked Transform read as set_uiRoot.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            obj.middlePoint = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index middlePoint on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_scrollView(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // Only a UIScrollView passes the CheckObject here; any other type raises an error
            // before the assignment.
            UIScrollView arg0 = (UIScrollView)LuaInterface.ToLua.CheckObject<UIScrollView>(L, 2);
            obj.scrollView = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scrollView on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_positionCurve(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // Slot 2 must hold an AnimationCurve, or CheckObject raises an error and the old curve
            // stays in place.
            UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 2);
            obj.positionCurve = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index positionCurve on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_curveValueScale(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // luaL_checknumber returns a double, and the cast truncates toward zero, so 2.7 stores
            // 2 and -2.7 stores -2. A non-number in slot 2 raises a Lua error.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.curveValueScale = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curveValueScale on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_canSpace(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // luaL_checkboolean takes the boolean from slot 2 and raises an error if it is not
            // one.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.canSpace = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index canSpace on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_spaceCurve(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // This uses the same checked curve read as set_positionCurve.
            UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 2);
            obj.spaceCurve = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spaceCurve on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_spaceCurveValueScale(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // This truncates the same way as set_curveValueScale, so 1.5 stores 1.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.spaceCurveValueScale = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index spaceCurveValueScale on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_centerPosDiffer(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // The truncating cast applies here too, so -0.5 stores 0.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.centerPosDiffer = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index centerPosDiffer on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_canScale(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // Slot 2 must be a boolean.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.canScale = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index canScale on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_scaleCurve(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // This uses the same checked curve read as the other curve setters.
            UnityEngine.AnimationCurve arg0 = (UnityEngine.AnimationCurve)LuaInterface.ToLua.CheckObject<UnityEngine.AnimationCurve>(L, 2);
            obj.scaleCurve = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index scaleCurve on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_lastRestrictValue(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // Lua can overwrite this int directly, and fractions are truncated on the way in.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.lastRestrictValue = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index lastRestrictValue on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_targetIndex(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // A fractional index from Lua such as 3.9 is stored as 3. Negative or oversized
            // indexes are not rejected here.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.targetIndex = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index targetIndex on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_isAutoMoving(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // Slot 2 must be a boolean. The setter changes only the flag and starts or stops
            // nothing itself.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.isAutoMoving = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isAutoMoving on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_movingStrength(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // The truncating cast applies, so 10.8 stores 10.
            int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.movingStrength = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index movingStrength on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_afterMovingToCenter(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // CheckDelegate converts the Lua function in slot 2 into an Action<int>. The
            // assignment replaces any previous callback instead of combining with it.
            System.Action<int> arg0 = (System.Action<int>)LuaInterface.ToLua.CheckDelegate<System.Action<int>>(L, 2);
            obj.afterMovingToCenter = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index afterMovingToCenter on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_outputPosCurves(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // CheckString reads slot 2 as the new string for the field.
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.outputPosCurves = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index outputPosCurves on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_outputScaleCurves(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // This works the same way as set_outputPosCurves, for the scale string.
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.outputScaleCurves = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index outputScaleCurves on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_outputSpaceCurves(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // This works the same way as set_outputPosCurves, for the space string.
            string arg0 = LuaInterface.ToLua.CheckString(L, 2);
            obj.outputSpaceCurves = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index outputSpaceCurves on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_showLine(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // Slot 2 must be a boolean.
            bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.showLine = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index showLine on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_centerColor(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // The Color read from slot 2 is a struct copied into the field, so later changes to
            // the Lua value do not reach centerColor until it is assigned again.
            UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
            obj.centerColor = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index centerColor on a nil value");
        }
    }
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_curvesColor(IntPtr L)
    {
        object o = null;
        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UIScrollViewCurvesSort obj = (UIScrollViewCurvesSort)o;
            // This is the same struct copy as set_centerColor, for curvesColor.
            UnityEngine.Color arg0 = LuaInterface.ToLua.ToColor(L, 2);
            obj.curvesColor = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index curvesColor on a nil value");
        }
    }
}
