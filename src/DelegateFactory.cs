/*
 * Registers one fixed list of delegate types with four lookup tables: a Type-keyed map named dict,
 * and the generic static holders DelegateTraits<T>, TypeTraits<T> and StackTraits<T> from
 * LuaInterface. For each type, the map and DelegateTraits<T> receive a DelegateCreate over the
 * same factory member, and TypeTraits<T> receives a Func<IntPtr, int, bool> checking member.
 * StackTraits<T>.Push receives an Action<IntPtr, T> push member. The four passes list the types in
 * the same order, so each line in one pass lines up with its partners in the others. The map is
 * emptied before it is filled, while the generic holders are simply set again on each call.
 */
using System;
using UnityEngine;

public partial class DelegateFactory
{
    /// <summary>
    /// Works in four passes over one list of delegate types: the Type-keyed map, then
    /// DelegateTraits&lt;T&gt;, TypeTraits&lt;T&gt; and StackTraits&lt;T&gt;. Adding a delegate
    /// type means adding a line to each pass, with the same type argument and the factory member of
    /// the matching flattened name, in the same position. A type left out of one pass is reachable
    /// through some tables but not the others. Calling Register again rebuilds the map from empty
    /// and reassigns every entry in the other three passes.
    /// </summary>
    public static void Register()
    {
        // The map is emptied first, so a second call adds each key into an empty map rather than
        // on top of the keys left by the first call. None of the generic holders below is cleared;
        // they change only by being set again.
        dict.Clear();
        // Each entry pairs the runtime Type, taken with typeof, with a new DelegateCreate wrapping
        // the factory member whose name spells that type with dots and angle brackets flattened to
        // underscores, so System.Action becomes System_Action. The map serves code that holds only
        // a Type object and no compile-time type argument. The method group is bound when the
        // DelegateCreate is built here, so the wrapper targets whatever factory names at the
        // moment Register runs.
        dict.Add(typeof(System.Action), new DelegateFactory.DelegateCreate(factory.System_Action));
        // UnityAction and System.Action both take no arguments and return nothing, yet C# never
        // converts one delegate type into another even when their signatures match. Each therefore
        // gets its own key and its own factory member.
        dict.Add(typeof(UnityEngine.Events.UnityAction), new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
        // Predicate<int> and Action<int> both take one int but differ in their result. With a test
        // of x > 2, a Predicate<int> gives true for 3 and false for 1, while an Action<int>
        // returns nothing. typeof gives two different Type objects, so they are separate keys.
        dict.Add(typeof(System.Predicate<int>), new DelegateFactory.DelegateCreate(factory.System_Predicate_int));
        dict.Add(typeof(System.Action<int>), new DelegateFactory.DelegateCreate(factory.System_Action_int));
        // Comparison<int> returns an int whose sign orders two values. A comparison written as a -
        // b gives -2 for 3 and 5, so 3 sorts before 5; it gives 0 for equal values and a positive
        // number when the first is larger.
        dict.Add(typeof(System.Comparison<int>), new DelegateFactory.DelegateCreate(factory.System_Comparison_int));
        // For Func<int, int> the last type argument is the return type, so this is one int in and
        // one int out. The flattened name System_Func_int_int lists the type arguments in that
        // same order, return type last.
        dict.Add(typeof(System.Func<int, int>), new DelegateFactory.DelegateCreate(factory.System_Func_int_int));
        // Camera.CameraCallback is a delegate nested inside UnityEngine.Camera that receives the
        // Camera being processed. Its key is the nested type, and its factory name keeps the
        // enclosing class: UnityEngine_Camera_CameraCallback.
        dict.Add(typeof(UnityEngine.Camera.CameraCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        // Application.AdvertisingIdentifierCallback receives a string, a bool and a string. Like
        // the other nested Unity delegates, its flattened factory name carries the namespace and
        // the enclosing class Application before the delegate's own name.
        dict.Add(typeof(UnityEngine.Application.AdvertisingIdentifierCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        // LowMemoryCallback takes no arguments, the same shape as System.Action. It still needs
        // its own key, because a delegate type is identified by its declaration and not by its
        // signature.
        dict.Add(typeof(UnityEngine.Application.LowMemoryCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        // Application.LogCallback receives the log message, the stack trace and a LogType, in that
        // order.
        dict.Add(typeof(UnityEngine.Application.LogCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
        // Action<bool>, Action<string> and Action<int> are closed over different type arguments,
        // so each is a distinct Type. An entry for one never answers a lookup for another.
        dict.Add(typeof(System.Action<bool>), new DelegateFactory.DelegateCreate(factory.System_Action_bool));
        dict.Add(typeof(System.Action<string>), new DelegateFactory.DelegateCreate(factory.System_Action_string));
        // Func<bool> has no parameters and only a bool result, which makes it the mirror of
        // Action<bool>, which takes a bool and returns nothing. The words Func and Action in the
        // flattened names are what tell the two apart.
        dict.Add(typeof(System.Func<bool>), new DelegateFactory.DelegateCreate(factory.System_Func_bool));
        // The key is a generic type closed over two arguments, one of them generic itself:
        // Action<PhysicsScene, NativeArray<ModifiableContactPair>>. The factory name flattens
        // every namespace and bracket in turn, which is why it is so long. A NativeArray of any
        // other element type would be a different Type and would need its own entry.
        dict.Add(typeof(System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair));
        // PCMReaderCallback receives a float array to be filled with samples.
        // PCMSetPositionCallback on the next line receives an int sample position. Both are nested
        // in AudioClip and sit next to each other in every pass.
        dict.Add(typeof(UnityEngine.AudioClip.PCMReaderCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        dict.Add(typeof(UnityEngine.AudioClip.PCMSetPositionCallback), new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        // Action<UnityEngine.AsyncOperation> takes the operation object itself as its only
        // argument. Its namespace appears in the factory name, as with every UnityEngine type
        // here.
        dict.Add(typeof(System.Action<UnityEngine.AsyncOperation>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        // Engine.OnActionDelegate and Engine.LogCallBack are delegate types nested in a project
        // class, and their keys are the nested types. Even if another class also declared a
        // delegate named LogCallBack, typeof would give a different Type for it, so the two would
        // never collide in the map.
        dict.Add(typeof(Engine.OnActionDelegate), new DelegateFactory.DelegateCreate(factory.Engine_OnActionDelegate));
        dict.Add(typeof(Engine.LogCallBack), new DelegateFactory.DelegateCreate(factory.Engine_LogCallBack));
        // Action<UnityWebRequest> takes the request object. The UnityEngine.Networking namespace
        // becomes UnityEngine_Networking in the flattened factory name.
        dict.Add(typeof(System.Action<UnityEngine.Networking.UnityWebRequest>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Networking_UnityWebRequest));
        // Action<int, object, string> and Action<int, object> two lines below differ only in how
        // many arguments they take, which makes them unrelated types. A lookup under one key never
        // returns the other's creator.
        dict.Add(typeof(System.Action<int, object, string>), new DelegateFactory.DelegateCreate(factory.System_Action_int_object_string));
        // Action<float> is separate from Action<int>: a float argument is not matched through the
        // int entry, because the type arguments must be identical for typeof to give the same
        // Type.
        dict.Add(typeof(System.Action<float>), new DelegateFactory.DelegateCreate(factory.System_Action_float));
        dict.Add(typeof(System.Action<int, object>), new DelegateFactory.DelegateCreate(factory.System_Action_int_object));
        // Action<GameObject> here and Action<GameObject, bool> a few lines down are separate keys.
        // So are Action<UnityEngine.Object> and Action<UnityEngine.Object, bool>, even though
        // GameObject derives from UnityEngine.Object, because typeof equality follows the exact
        // type arguments and not inheritance.
        dict.Add(typeof(System.Action<UnityEngine.GameObject>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_GameObject));
        // UnityEngine.Object is written in full to keep it apart from System.Object. The entries
        // above spell System.Object as object, and that spelling becomes _object in their factory
        // names.
        dict.Add(typeof(System.Action<UnityEngine.Object, bool>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Object_bool));
        dict.Add(typeof(System.Action<string, bool>), new DelegateFactory.DelegateCreate(factory.System_Action_string_bool));
        // An array type argument is flattened to a plural word: byte[] becomes bytes in
        // System_Action_bytes, not an underscore form of the brackets.
        dict.Add(typeof(System.Action<byte[]>), new DelegateFactory.DelegateCreate(factory.System_Action_bytes));
        // RuntimeAnimatorController, AudioClip and, further down, Texture2D each appear as the
        // single argument of an Action. Each closed Action type is its own key, even though all
        // three argument types are Unity objects.
        dict.Add(typeof(System.Action<UnityEngine.RuntimeAnimatorController>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_RuntimeAnimatorController));
        dict.Add(typeof(System.Action<UnityEngine.AudioClip>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_AudioClip));
        dict.Add(typeof(System.Action<UnityEngine.GameObject, bool>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_GameObject_bool));
        // HttpLoader.HttpCallback is a project delegate nested in HttpLoader. Its factory name
        // follows the same Class_Delegate pattern as the nested Unity delegates.
        dict.Add(typeof(HttpLoader.HttpCallback), new DelegateFactory.DelegateCreate(factory.HttpLoader_HttpCallback));
        // UpdateState and ErrorType are types nested in Core.VersionMgr. The Action types closed
        // over them are keyed like any other generic Action, with the full nested path flattened
        // into the name.
        dict.Add(typeof(System.Action<Core.VersionMgr.UpdateState>), new DelegateFactory.DelegateCreate(factory.System_Action_Core_VersionMgr_UpdateState));
        // Action<long, long> takes two 64-bit integers. A value such as 3,000,000,000 fits in a
        // long but is past int's upper limit of 2,147,483,647, so an int-based action could not
        // carry it.
        dict.Add(typeof(System.Action<long, long>), new DelegateFactory.DelegateCreate(factory.System_Action_long_long));
        dict.Add(typeof(System.Action<Core.VersionMgr.ErrorType, string>), new DelegateFactory.DelegateCreate(factory.System_Action_Core_VersionMgr_ErrorType_string));
        dict.Add(typeof(System.Action<UnityEngine.Texture2D>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Texture2D));
        // The UICamera block registers the delegate types nested in UICamera one after another.
        // The same run reappears in every later pass, so the four lists can be compared line by
        // line.
        dict.Add(typeof(UICamera.GetKeyStateFunc), new DelegateFactory.DelegateCreate(factory.UICamera_GetKeyStateFunc));
        dict.Add(typeof(UICamera.GetAxisFunc), new DelegateFactory.DelegateCreate(factory.UICamera_GetAxisFunc));
        dict.Add(typeof(UICamera.GetAnyKeyFunc), new DelegateFactory.DelegateCreate(factory.UICamera_GetAnyKeyFunc));
        dict.Add(typeof(UICamera.GetMouseDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_GetMouseDelegate));
        dict.Add(typeof(UICamera.GetTouchDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchDelegate));
        dict.Add(typeof(UICamera.RemoveTouchDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_RemoveTouchDelegate));
        dict.Add(typeof(UICamera.OnScreenResize), new DelegateFactory.DelegateCreate(factory.UICamera_OnScreenResize));
        dict.Add(typeof(UICamera.OnCustomInput), new DelegateFactory.DelegateCreate(factory.UICamera_OnCustomInput));
        dict.Add(typeof(UICamera.OnSchemeChange), new DelegateFactory.DelegateCreate(factory.UICamera_OnSchemeChange));
        // VoidDelegate, BoolDelegate, FloatDelegate, VectorDelegate, ObjectDelegate,
        // KeyCodeDelegate and MoveDelegate are separate nested types, even where their signatures
        // overlap. Each therefore has its own entry and factory member.
        dict.Add(typeof(UICamera.VoidDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_VoidDelegate));
        dict.Add(typeof(UICamera.BoolDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_BoolDelegate));
        dict.Add(typeof(UICamera.FloatDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_FloatDelegate));
        dict.Add(typeof(UICamera.VectorDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_VectorDelegate));
        dict.Add(typeof(UICamera.ObjectDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_ObjectDelegate));
        dict.Add(typeof(UICamera.KeyCodeDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_KeyCodeDelegate));
        dict.Add(typeof(UICamera.MoveDelegate), new DelegateFactory.DelegateCreate(factory.UICamera_MoveDelegate));
        // GetTouchCountCallback and GetTouchCallback are types distinct from GetTouchDelegate
        // above, despite the similar names. All three are registered, each under its own key.
        dict.Add(typeof(UICamera.GetTouchCountCallback), new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCountCallback));
        dict.Add(typeof(UICamera.GetTouchCallback), new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCallback));
        // Localization's two nested delegates come next. From here on, the keys move across
        // several UI classes, and each factory name puts the declaring class first.
        dict.Add(typeof(Localization.LoadFunction), new DelegateFactory.DelegateCreate(factory.Localization_LoadFunction));
        dict.Add(typeof(Localization.OnLocalizeNotification), new DelegateFactory.DelegateCreate(factory.Localization_OnLocalizeNotification));
        dict.Add(typeof(UIRect.OnAnchorFinishCallBack), new DelegateFactory.DelegateCreate(factory.UIRect_OnAnchorFinishCallBack));
        // UIWidget contributes three nested delegates, but they are not adjacent: HitCheck sits
        // after UIDrawCall.OnRenderCallback. The list is not grouped by class, so search by the
        // full name when checking whether a type is registered.
        dict.Add(typeof(UIWidget.OnDimensionsChanged), new DelegateFactory.DelegateCreate(factory.UIWidget_OnDimensionsChanged));
        dict.Add(typeof(UIWidget.OnPostFillCallback), new DelegateFactory.DelegateCreate(factory.UIWidget_OnPostFillCallback));
        // UIDrawCall.OnRenderCallback here and UIDrawCall.OnCreateDrawCall further down are both
        // nested in UIDrawCall and get separate keys.
        dict.Add(typeof(UIDrawCall.OnRenderCallback), new DelegateFactory.DelegateCreate(factory.UIDrawCall_OnRenderCallback));
        dict.Add(typeof(UIWidget.HitCheck), new DelegateFactory.DelegateCreate(factory.UIWidget_HitCheck));
        dict.Add(typeof(UILabel.ModifierFunc), new DelegateFactory.DelegateCreate(factory.UILabel_ModifierFunc));
        dict.Add(typeof(UIToggle.Validate), new DelegateFactory.DelegateCreate(factory.UIToggle_Validate));
        dict.Add(typeof(UIProgressBar.OnDragFinished), new DelegateFactory.DelegateCreate(factory.UIProgressBar_OnDragFinished));
        // UIGrid.OnReposition and UITable.OnReposition share a simple name but are nested in
        // different classes. typeof gives two different Type objects, so both keys fit in the map,
        // and their factory members differ by their class prefix.
        dict.Add(typeof(UIGrid.OnReposition), new DelegateFactory.DelegateCreate(factory.UIGrid_OnReposition));
        // Comparison<Transform> follows the same sign rule as Comparison<int>: a negative result
        // puts the first Transform earlier, a positive one puts it later, and zero treats the two
        // as equal.
        dict.Add(typeof(System.Comparison<UnityEngine.Transform>), new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Transform));
        dict.Add(typeof(UIInput.OnValidate), new DelegateFactory.DelegateCreate(factory.UIInput_OnValidate));
        dict.Add(typeof(UIScrollView.OnDragNotification), new DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragNotification));
        dict.Add(typeof(UITable.OnReposition), new DelegateFactory.DelegateCreate(factory.UITable_OnReposition));
        dict.Add(typeof(UIWrapContent.OnInitializeItem), new DelegateFactory.DelegateCreate(factory.UIWrapContent_OnInitializeItem));
        // UIPanel's three nested delegates sit together here. OnCreateMaterial and the
        // UIDrawCall.OnCreateDrawCall just after it belong to different classes and are separate
        // types.
        dict.Add(typeof(UIPanel.OnGeometryUpdated), new DelegateFactory.DelegateCreate(factory.UIPanel_OnGeometryUpdated));
        dict.Add(typeof(UIPanel.OnClippingMoved), new DelegateFactory.DelegateCreate(factory.UIPanel_OnClippingMoved));
        dict.Add(typeof(UIPanel.OnCreateMaterial), new DelegateFactory.DelegateCreate(factory.UIPanel_OnCreateMaterial));
        dict.Add(typeof(UIDrawCall.OnCreateDrawCall), new DelegateFactory.DelegateCreate(factory.UIDrawCall_OnCreateDrawCall));
        dict.Add(typeof(SpringPanel.OnFinished), new DelegateFactory.DelegateCreate(factory.SpringPanel_OnFinished));
        // UICenterOnChild.OnCenterCallback and MyUICenterOnChild.OnFinishedCallback belong to two
        // different classes and are keyed separately.
        dict.Add(typeof(UICenterOnChild.OnCenterCallback), new DelegateFactory.DelegateCreate(factory.UICenterOnChild_OnCenterCallback));
        dict.Add(typeof(MyUICenterOnChild.OnFinishedCallback), new DelegateFactory.DelegateCreate(factory.MyUICenterOnChild_OnFinishedCallback));
        // EventDelegate.Callback and the TweenCallback below take no arguments, like
        // System.Action. None of these three converts to another, so each needs its own entry.
        dict.Add(typeof(EventDelegate.Callback), new DelegateFactory.DelegateCreate(factory.EventDelegate_Callback));
        dict.Add(typeof(DG.Tweening.TweenCallback), new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback));
        // Action<Vector3> takes a Vector3 struct, which is passed by value.
        dict.Add(typeof(System.Action<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Vector3));
        // Func<LogType, object, bool> takes a LogType and an object and returns a bool. The bool
        // is the last type argument, so the flattened name ends in _bool.
        dict.Add(typeof(System.Func<UnityEngine.LogType, object, bool>), new DelegateFactory.DelegateCreate(factory.System_Func_UnityEngine_LogType_object_bool));
        // DOTween getter and setter types come in pairs, one pair per value type. DOGetter<T>
        // takes nothing and returns a T; DOSetter<T> takes a T and returns nothing. DOTween's
        // generic To method takes a getter and a setter of the same T, so both halves of each pair
        // are registered side by side.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<float>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<float>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        // double gets its own pair, separate from float: a DOGetter<float> is a different closed
        // type from a DOGetter<double> and cannot stand in for it.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<double>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        // int and uint here, and long and ulong below, are separate pairs because signed and
        // unsigned types are distinct type arguments. A uint reaches 4,294,967,295, while an int
        // stops at 2,147,483,647.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<int>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<int>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<uint>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<uint>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<long>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<long>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<ulong>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<ulong>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        // string is the only reference type among the DOTween pairs until RectOffset at the end.
        // The other pairs are numeric types or Unity structs.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<string>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<string>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        // The Unity pairs run Vector2, Vector3, Vector4, Quaternion, Color, Rect and then
        // RectOffset. Their flattened names keep the namespace, as in
        // DG_Tweening_Core_DOGetter_UnityEngine_Vector2.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        // RectOffset is a class, so DOGetter<RectOffset> returns a reference to the same object.
        // The struct getters above return a copy.
        dict.Add(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        dict.Add(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        // Action<UnityEngine.Object> is registered apart from Action<UnityEngine.Object, bool>
        // near the top; the two are unrelated keys.
        dict.Add(typeof(System.Action<UnityEngine.Object>), new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Object));
        // The eight CameraPathBezierAnimator handlers are all nested in that class and run in the
        // same order in every pass. AnimationPointReachedEventHandler and
        // AnimationPointReachedWithNumberEventHandler are two separate types with two separate
        // entries.
        dict.Add(typeof(CameraPathBezierAnimator.AnimationStartedEventHandler), new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationStartedEventHandler));
        dict.Add(typeof(CameraPathBezierAnimator.AnimationPausedEventHandler), new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationPausedEventHandler));
        dict.Add(typeof(CameraPathBezierAnimator.AnimationStoppedEventHandler), new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationStoppedEventHandler));
        dict.Add(typeof(CameraPathBezierAnimator.AnimationFinishedEventHandler), new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationFinishedEventHandler));
        dict.Add(typeof(CameraPathBezierAnimator.AnimationLoopedEventHandler), new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationLoopedEventHandler));
        dict.Add(typeof(CameraPathBezierAnimator.AnimationPingPongEventHandler), new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationPingPongEventHandler));
        dict.Add(typeof(CameraPathBezierAnimator.AnimationPointReachedEventHandler), new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationPointReachedEventHandler));
        dict.Add(typeof(CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler), new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler));
        // Action<LoadingPanel> is closed over a project class and is keyed like the Unity object
        // actions above.
        dict.Add(typeof(System.Action<LoadingPanel>), new DelegateFactory.DelegateCreate(factory.System_Action_LoadingPanel));
        // The four VideoPlayer handlers are nested in UnityEngine.Video.VideoPlayer. EventHandler
        // receives the source player. ErrorEventHandler also receives a string message,
        // TimeEventHandler a double time in seconds, and FrameReadyEventHandler a long frame
        // index.
        dict.Add(typeof(UnityEngine.Video.VideoPlayer.EventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_EventHandler));
        dict.Add(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_ErrorEventHandler));
        dict.Add(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_TimeEventHandler));
        dict.Add(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler), new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler));
        // Action<int, float> closes this pass and each pass below. A type appended here should
        // also be appended after the last line of each later pass, so the order stays aligned.
        dict.Add(typeof(System.Action<int, float>), new DelegateFactory.DelegateCreate(factory.System_Action_int_float));

        // The second pass registers the same factory members again, this time through
        // DelegateTraits<T>. Each closed generic type, such as DelegateTraits<System.Action>, has
        // its own static storage, so Init on one closed type leaves every other one as it was. The
        // compiler fixes which storage is used, and no Type lookup is involved. Each line builds a
        // fresh DelegateCreate, so the map value and this one are different delegate objects over
        // the same method.
        LuaInterface.DelegateTraits<System.Action>.Init(new DelegateFactory.DelegateCreate(factory.System_Action));
        LuaInterface.DelegateTraits<UnityEngine.Events.UnityAction>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Events_UnityAction));
        LuaInterface.DelegateTraits<System.Predicate<int>>.Init(new DelegateFactory.DelegateCreate(factory.System_Predicate_int));
        LuaInterface.DelegateTraits<System.Action<int>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_int));
        LuaInterface.DelegateTraits<System.Comparison<int>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_int));
        LuaInterface.DelegateTraits<System.Func<int, int>>.Init(new DelegateFactory.DelegateCreate(factory.System_Func_int_int));
        // Nested Unity delegates go in as type arguments with their full path,
        // UnityEngine.Camera.CameraCallback. DelegateTraits is then closed over that nested type
        // exactly as the typeof key in the first pass names it.
        LuaInterface.DelegateTraits<UnityEngine.Camera.CameraCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Camera_CameraCallback));
        LuaInterface.DelegateTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_AdvertisingIdentifierCallback));
        LuaInterface.DelegateTraits<UnityEngine.Application.LowMemoryCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LowMemoryCallback));
        LuaInterface.DelegateTraits<UnityEngine.Application.LogCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Application_LogCallback));
        LuaInterface.DelegateTraits<System.Action<bool>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_bool));
        LuaInterface.DelegateTraits<System.Action<string>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_string));
        LuaInterface.DelegateTraits<System.Func<bool>>.Init(new DelegateFactory.DelegateCreate(factory.System_Func_bool));
        // The triple closing bracket ends three generic argument lists at once: NativeArray, then
        // Action, then DelegateTraits. The type inside must match the typeof key of the first pass
        // character for character, or the two passes would describe different types.
        LuaInterface.DelegateTraits<System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair));
        LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMReaderCallback));
        LuaInterface.DelegateTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_AudioClip_PCMSetPositionCallback));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.AsyncOperation>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_AsyncOperation));
        // Project delegates such as Engine.OnActionDelegate go through the same Init call as the
        // library ones; Register treats them no differently.
        LuaInterface.DelegateTraits<Engine.OnActionDelegate>.Init(new DelegateFactory.DelegateCreate(factory.Engine_OnActionDelegate));
        LuaInterface.DelegateTraits<Engine.LogCallBack>.Init(new DelegateFactory.DelegateCreate(factory.Engine_LogCallBack));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.Networking.UnityWebRequest>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Networking_UnityWebRequest));
        LuaInterface.DelegateTraits<System.Action<int, object, string>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_int_object_string));
        LuaInterface.DelegateTraits<System.Action<float>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_float));
        LuaInterface.DelegateTraits<System.Action<int, object>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_int_object));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_GameObject));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.Object, bool>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Object_bool));
        LuaInterface.DelegateTraits<System.Action<string, bool>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_string_bool));
        // DelegateTraits<System.Action<byte[]>> is closed over the array-taking action and wraps
        // System_Action_bytes, the same member the map entry for typeof(System.Action<byte[]>)
        // wraps.
        LuaInterface.DelegateTraits<System.Action<byte[]>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_bytes));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.RuntimeAnimatorController>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_RuntimeAnimatorController));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.AudioClip>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_AudioClip));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.GameObject, bool>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_GameObject_bool));
        LuaInterface.DelegateTraits<HttpLoader.HttpCallback>.Init(new DelegateFactory.DelegateCreate(factory.HttpLoader_HttpCallback));
        // This closes two generics in turn: Action over the nested Core.VersionMgr.UpdateState,
        // then DelegateTraits over that Action. Changing the nested type would create a different
        // closed DelegateTraits, with its own empty storage.
        LuaInterface.DelegateTraits<System.Action<Core.VersionMgr.UpdateState>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_Core_VersionMgr_UpdateState));
        LuaInterface.DelegateTraits<System.Action<long, long>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_long_long));
        LuaInterface.DelegateTraits<System.Action<Core.VersionMgr.ErrorType, string>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_Core_VersionMgr_ErrorType_string));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.Texture2D>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Texture2D));
        // The UICamera creators start here in the same order as in the map. Each closed
        // DelegateTraits is built over a nested type, written with its enclosing class.
        LuaInterface.DelegateTraits<UICamera.GetKeyStateFunc>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetKeyStateFunc));
        LuaInterface.DelegateTraits<UICamera.GetAxisFunc>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetAxisFunc));
        LuaInterface.DelegateTraits<UICamera.GetAnyKeyFunc>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetAnyKeyFunc));
        LuaInterface.DelegateTraits<UICamera.GetMouseDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetMouseDelegate));
        LuaInterface.DelegateTraits<UICamera.GetTouchDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchDelegate));
        LuaInterface.DelegateTraits<UICamera.RemoveTouchDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_RemoveTouchDelegate));
        LuaInterface.DelegateTraits<UICamera.OnScreenResize>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_OnScreenResize));
        LuaInterface.DelegateTraits<UICamera.OnCustomInput>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_OnCustomInput));
        LuaInterface.DelegateTraits<UICamera.OnSchemeChange>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_OnSchemeChange));
        LuaInterface.DelegateTraits<UICamera.VoidDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_VoidDelegate));
        LuaInterface.DelegateTraits<UICamera.BoolDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_BoolDelegate));
        LuaInterface.DelegateTraits<UICamera.FloatDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_FloatDelegate));
        LuaInterface.DelegateTraits<UICamera.VectorDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_VectorDelegate));
        LuaInterface.DelegateTraits<UICamera.ObjectDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_ObjectDelegate));
        LuaInterface.DelegateTraits<UICamera.KeyCodeDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_KeyCodeDelegate));
        LuaInterface.DelegateTraits<UICamera.MoveDelegate>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_MoveDelegate));
        LuaInterface.DelegateTraits<UICamera.GetTouchCountCallback>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCountCallback));
        LuaInterface.DelegateTraits<UICamera.GetTouchCallback>.Init(new DelegateFactory.DelegateCreate(factory.UICamera_GetTouchCallback));
        LuaInterface.DelegateTraits<Localization.LoadFunction>.Init(new DelegateFactory.DelegateCreate(factory.Localization_LoadFunction));
        LuaInterface.DelegateTraits<Localization.OnLocalizeNotification>.Init(new DelegateFactory.DelegateCreate(factory.Localization_OnLocalizeNotification));
        LuaInterface.DelegateTraits<UIRect.OnAnchorFinishCallBack>.Init(new DelegateFactory.DelegateCreate(factory.UIRect_OnAnchorFinishCallBack));
        LuaInterface.DelegateTraits<UIWidget.OnDimensionsChanged>.Init(new DelegateFactory.DelegateCreate(factory.UIWidget_OnDimensionsChanged));
        LuaInterface.DelegateTraits<UIWidget.OnPostFillCallback>.Init(new DelegateFactory.DelegateCreate(factory.UIWidget_OnPostFillCallback));
        LuaInterface.DelegateTraits<UIDrawCall.OnRenderCallback>.Init(new DelegateFactory.DelegateCreate(factory.UIDrawCall_OnRenderCallback));
        LuaInterface.DelegateTraits<UIWidget.HitCheck>.Init(new DelegateFactory.DelegateCreate(factory.UIWidget_HitCheck));
        LuaInterface.DelegateTraits<UILabel.ModifierFunc>.Init(new DelegateFactory.DelegateCreate(factory.UILabel_ModifierFunc));
        LuaInterface.DelegateTraits<UIToggle.Validate>.Init(new DelegateFactory.DelegateCreate(factory.UIToggle_Validate));
        LuaInterface.DelegateTraits<UIProgressBar.OnDragFinished>.Init(new DelegateFactory.DelegateCreate(factory.UIProgressBar_OnDragFinished));
        LuaInterface.DelegateTraits<UIGrid.OnReposition>.Init(new DelegateFactory.DelegateCreate(factory.UIGrid_OnReposition));
        // DelegateTraits<Comparison<Transform>> is a separate class from
        // DelegateTraits<Comparison<int>> near the top of this pass. The element type alone is
        // enough to make them different.
        LuaInterface.DelegateTraits<System.Comparison<UnityEngine.Transform>>.Init(new DelegateFactory.DelegateCreate(factory.System_Comparison_UnityEngine_Transform));
        LuaInterface.DelegateTraits<UIInput.OnValidate>.Init(new DelegateFactory.DelegateCreate(factory.UIInput_OnValidate));
        LuaInterface.DelegateTraits<UIScrollView.OnDragNotification>.Init(new DelegateFactory.DelegateCreate(factory.UIScrollView_OnDragNotification));
        LuaInterface.DelegateTraits<UITable.OnReposition>.Init(new DelegateFactory.DelegateCreate(factory.UITable_OnReposition));
        LuaInterface.DelegateTraits<UIWrapContent.OnInitializeItem>.Init(new DelegateFactory.DelegateCreate(factory.UIWrapContent_OnInitializeItem));
        LuaInterface.DelegateTraits<UIPanel.OnGeometryUpdated>.Init(new DelegateFactory.DelegateCreate(factory.UIPanel_OnGeometryUpdated));
        LuaInterface.DelegateTraits<UIPanel.OnClippingMoved>.Init(new DelegateFactory.DelegateCreate(factory.UIPanel_OnClippingMoved));
        LuaInterface.DelegateTraits<UIPanel.OnCreateMaterial>.Init(new DelegateFactory.DelegateCreate(factory.UIPanel_OnCreateMaterial));
        LuaInterface.DelegateTraits<UIDrawCall.OnCreateDrawCall>.Init(new DelegateFactory.DelegateCreate(factory.UIDrawCall_OnCreateDrawCall));
        LuaInterface.DelegateTraits<SpringPanel.OnFinished>.Init(new DelegateFactory.DelegateCreate(factory.SpringPanel_OnFinished));
        LuaInterface.DelegateTraits<UICenterOnChild.OnCenterCallback>.Init(new DelegateFactory.DelegateCreate(factory.UICenterOnChild_OnCenterCallback));
        LuaInterface.DelegateTraits<MyUICenterOnChild.OnFinishedCallback>.Init(new DelegateFactory.DelegateCreate(factory.MyUICenterOnChild_OnFinishedCallback));
        // EventDelegate.Callback and TweenCallback are each initialized on their own closed
        // DelegateTraits, just as System.Action and UnityAction were at the start of this pass.
        LuaInterface.DelegateTraits<EventDelegate.Callback>.Init(new DelegateFactory.DelegateCreate(factory.EventDelegate_Callback));
        LuaInterface.DelegateTraits<DG.Tweening.TweenCallback>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_TweenCallback));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Vector3));
        LuaInterface.DelegateTraits<System.Func<UnityEngine.LogType, object, bool>>.Init(new DelegateFactory.DelegateCreate(factory.System_Func_UnityEngine_LogType_object_bool));
        // The DOTween pairs repeat here in the order float, double, int, uint, long, ulong,
        // string, Vector2, Vector3, Vector4, Quaternion, Color, Rect, RectOffset, with the getter
        // before the setter each time.
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<float>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_float));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<float>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_float));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<double>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_double));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<double>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_double));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<int>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_int));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<int>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_int));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<uint>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_uint));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<uint>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_uint));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<long>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_long));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<long>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_long));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_ulong));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_ulong));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<string>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_string));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<string>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_string));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Color));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Color));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        LuaInterface.DelegateTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new DelegateFactory.DelegateCreate(factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        LuaInterface.DelegateTraits<System.Action<UnityEngine.Object>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_UnityEngine_Object));
        // The CameraPathBezierAnimator handlers follow in the map's order. Each DelegateTraits
        // closed over a handler type stores only that handler's creator.
        LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationStartedEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationStartedEventHandler));
        LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPausedEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationPausedEventHandler));
        LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationStoppedEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationStoppedEventHandler));
        LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationFinishedEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationFinishedEventHandler));
        LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationLoopedEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationLoopedEventHandler));
        LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPingPongEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationPingPongEventHandler));
        LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPointReachedEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationPointReachedEventHandler));
        LuaInterface.DelegateTraits<CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler));
        LuaInterface.DelegateTraits<System.Action<LoadingPanel>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_LoadingPanel));
        // The VideoPlayer handlers initialize four separate closed DelegateTraits, one per nested
        // handler type, even though all four receive the source player first.
        LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_EventHandler));
        LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_ErrorEventHandler));
        LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_TimeEventHandler));
        LuaInterface.DelegateTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Init(new DelegateFactory.DelegateCreate(factory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler));
        // This is the last DelegateTraits line. The map and this pass now hold creators for the
        // same list of types, each built over the same factory member.
        LuaInterface.DelegateTraits<System.Action<int, float>>.Init(new DelegateFactory.DelegateCreate(factory.System_Action_int_float));
        // Init All Standard Delegates checking functions --
        LuaInterface.TypeTraits<System.Action>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action));
        // Each checking function has the shape Func<IntPtr, int, bool>: it takes a pointer-sized
        // handle and an int position and answers true or false. Unlike the first two passes, which
        // wrap DelegateCreate members, this pass wraps the factory members with a Check_ prefix. A
        // type can end up with a creator but no checker if its line is left out of this pass.
        LuaInterface.TypeTraits<UnityEngine.Events.UnityAction>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_Events_UnityAction));
        LuaInterface.TypeTraits<System.Predicate<int>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Predicate_int));
        LuaInterface.TypeTraits<System.Action<int>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_int));
        LuaInterface.TypeTraits<System.Comparison<int>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Comparison_int));
        // Check_System_Func_int_int follows the creator's flattened name with Check_ added in
        // front. The pairing between passes can be read from the names alone.
        LuaInterface.TypeTraits<System.Func<int, int>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Func_int_int));
        LuaInterface.TypeTraits<UnityEngine.Camera.CameraCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_Camera_CameraCallback));
        LuaInterface.TypeTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_Application_AdvertisingIdentifierCallback));
        LuaInterface.TypeTraits<UnityEngine.Application.LowMemoryCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_Application_LowMemoryCallback));
        LuaInterface.TypeTraits<UnityEngine.Application.LogCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_Application_LogCallback));
        LuaInterface.TypeTraits<System.Action<bool>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_bool));
        LuaInterface.TypeTraits<System.Action<string>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_string));
        LuaInterface.TypeTraits<System.Func<bool>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Func_bool));
        // The long Check_ name here is the creator's PhysicsScene name with the Check_ prefix, so
        // the same flattening rule produces it.
        LuaInterface.TypeTraits<System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair));
        LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMReaderCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_AudioClip_PCMReaderCallback));
        LuaInterface.TypeTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_AudioClip_PCMSetPositionCallback));
        LuaInterface.TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_AsyncOperation));
        // Engine's nested delegates get checkers exactly like the Unity types. Every line in this
        // pass uses the same Func<IntPtr, int, bool> shape, whatever the delegate's own signature.
        LuaInterface.TypeTraits<Engine.OnActionDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_Engine_OnActionDelegate));
        LuaInterface.TypeTraits<Engine.LogCallBack>.Init(new System.Func<IntPtr, int, bool>(factory.Check_Engine_LogCallBack));
        LuaInterface.TypeTraits<System.Action<UnityEngine.Networking.UnityWebRequest>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_Networking_UnityWebRequest));
        LuaInterface.TypeTraits<System.Action<int, object, string>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_int_object_string));
        LuaInterface.TypeTraits<System.Action<float>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_float));
        LuaInterface.TypeTraits<System.Action<int, object>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_int_object));
        LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_GameObject));
        LuaInterface.TypeTraits<System.Action<UnityEngine.Object, bool>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_Object_bool));
        LuaInterface.TypeTraits<System.Action<string, bool>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_string_bool));
        // Check_System_Action_bytes pairs with System_Action_bytes, so the checker also spells
        // byte[] as bytes.
        LuaInterface.TypeTraits<System.Action<byte[]>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_bytes));
        LuaInterface.TypeTraits<System.Action<UnityEngine.RuntimeAnimatorController>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_RuntimeAnimatorController));
        LuaInterface.TypeTraits<System.Action<UnityEngine.AudioClip>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_AudioClip));
        LuaInterface.TypeTraits<System.Action<UnityEngine.GameObject, bool>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_GameObject_bool));
        LuaInterface.TypeTraits<HttpLoader.HttpCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_HttpLoader_HttpCallback));
        LuaInterface.TypeTraits<System.Action<Core.VersionMgr.UpdateState>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_Core_VersionMgr_UpdateState));
        LuaInterface.TypeTraits<System.Action<long, long>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_long_long));
        LuaInterface.TypeTraits<System.Action<Core.VersionMgr.ErrorType, string>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_Core_VersionMgr_ErrorType_string));
        LuaInterface.TypeTraits<System.Action<UnityEngine.Texture2D>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_Texture2D));
        // The UICamera checkers begin here in the order of the earlier passes. Each is a distinct
        // method on factory, so two nested delegates with similar signatures still get separate
        // checkers.
        LuaInterface.TypeTraits<UICamera.GetKeyStateFunc>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_GetKeyStateFunc));
        LuaInterface.TypeTraits<UICamera.GetAxisFunc>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_GetAxisFunc));
        LuaInterface.TypeTraits<UICamera.GetAnyKeyFunc>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_GetAnyKeyFunc));
        LuaInterface.TypeTraits<UICamera.GetMouseDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_GetMouseDelegate));
        LuaInterface.TypeTraits<UICamera.GetTouchDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_GetTouchDelegate));
        LuaInterface.TypeTraits<UICamera.RemoveTouchDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_RemoveTouchDelegate));
        LuaInterface.TypeTraits<UICamera.OnScreenResize>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_OnScreenResize));
        LuaInterface.TypeTraits<UICamera.OnCustomInput>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_OnCustomInput));
        LuaInterface.TypeTraits<UICamera.OnSchemeChange>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_OnSchemeChange));
        LuaInterface.TypeTraits<UICamera.VoidDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_VoidDelegate));
        LuaInterface.TypeTraits<UICamera.BoolDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_BoolDelegate));
        LuaInterface.TypeTraits<UICamera.FloatDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_FloatDelegate));
        LuaInterface.TypeTraits<UICamera.VectorDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_VectorDelegate));
        LuaInterface.TypeTraits<UICamera.ObjectDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_ObjectDelegate));
        LuaInterface.TypeTraits<UICamera.KeyCodeDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_KeyCodeDelegate));
        LuaInterface.TypeTraits<UICamera.MoveDelegate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_MoveDelegate));
        LuaInterface.TypeTraits<UICamera.GetTouchCountCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_GetTouchCountCallback));
        LuaInterface.TypeTraits<UICamera.GetTouchCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICamera_GetTouchCallback));
        // Localization's two checkers cover its two nested delegate types, LoadFunction and
        // OnLocalizeNotification, one line each.
        LuaInterface.TypeTraits<Localization.LoadFunction>.Init(new System.Func<IntPtr, int, bool>(factory.Check_Localization_LoadFunction));
        LuaInterface.TypeTraits<Localization.OnLocalizeNotification>.Init(new System.Func<IntPtr, int, bool>(factory.Check_Localization_OnLocalizeNotification));
        LuaInterface.TypeTraits<UIRect.OnAnchorFinishCallBack>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIRect_OnAnchorFinishCallBack));
        LuaInterface.TypeTraits<UIWidget.OnDimensionsChanged>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIWidget_OnDimensionsChanged));
        LuaInterface.TypeTraits<UIWidget.OnPostFillCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIWidget_OnPostFillCallback));
        LuaInterface.TypeTraits<UIDrawCall.OnRenderCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIDrawCall_OnRenderCallback));
        LuaInterface.TypeTraits<UIWidget.HitCheck>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIWidget_HitCheck));
        LuaInterface.TypeTraits<UILabel.ModifierFunc>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UILabel_ModifierFunc));
        LuaInterface.TypeTraits<UIToggle.Validate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIToggle_Validate));
        LuaInterface.TypeTraits<UIProgressBar.OnDragFinished>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIProgressBar_OnDragFinished));
        // Check_UIGrid_OnReposition here and Check_UITable_OnReposition a few lines down are
        // different members matching the two different nested types that share the simple name
        // OnReposition.
        LuaInterface.TypeTraits<UIGrid.OnReposition>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIGrid_OnReposition));
        LuaInterface.TypeTraits<System.Comparison<UnityEngine.Transform>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Comparison_UnityEngine_Transform));
        LuaInterface.TypeTraits<UIInput.OnValidate>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIInput_OnValidate));
        LuaInterface.TypeTraits<UIScrollView.OnDragNotification>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIScrollView_OnDragNotification));
        LuaInterface.TypeTraits<UITable.OnReposition>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UITable_OnReposition));
        LuaInterface.TypeTraits<UIWrapContent.OnInitializeItem>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIWrapContent_OnInitializeItem));
        LuaInterface.TypeTraits<UIPanel.OnGeometryUpdated>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIPanel_OnGeometryUpdated));
        LuaInterface.TypeTraits<UIPanel.OnClippingMoved>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIPanel_OnClippingMoved));
        LuaInterface.TypeTraits<UIPanel.OnCreateMaterial>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIPanel_OnCreateMaterial));
        LuaInterface.TypeTraits<UIDrawCall.OnCreateDrawCall>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UIDrawCall_OnCreateDrawCall));
        LuaInterface.TypeTraits<SpringPanel.OnFinished>.Init(new System.Func<IntPtr, int, bool>(factory.Check_SpringPanel_OnFinished));
        LuaInterface.TypeTraits<UICenterOnChild.OnCenterCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UICenterOnChild_OnCenterCallback));
        LuaInterface.TypeTraits<MyUICenterOnChild.OnFinishedCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_MyUICenterOnChild_OnFinishedCallback));
        LuaInterface.TypeTraits<EventDelegate.Callback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_EventDelegate_Callback));
        // The parameterless callbacks still get their own checkers. TypeTraits<TweenCallback> and
        // TypeTraits<EventDelegate.Callback> are different closed types, with separate storage.
        LuaInterface.TypeTraits<DG.Tweening.TweenCallback>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_TweenCallback));
        LuaInterface.TypeTraits<System.Action<UnityEngine.Vector3>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_Vector3));
        LuaInterface.TypeTraits<System.Func<UnityEngine.LogType, object, bool>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Func_UnityEngine_LogType_object_bool));
        // Every DOTween getter and setter has its own checker. DOGetter<float> and DOSetter<float>
        // share a T but are unrelated delegate types, so each closes its own TypeTraits.
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<float>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_float));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<float>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_float));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<double>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_double));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<double>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_double));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<int>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_int));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<int>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_int));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<uint>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_uint));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<uint>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_uint));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<long>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_long));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<long>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_long));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<ulong>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_ulong));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<ulong>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_ulong));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<string>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_string));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<string>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_string));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset));
        LuaInterface.TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset));
        LuaInterface.TypeTraits<System.Action<UnityEngine.Object>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_UnityEngine_Object));
        // The CameraPathBezierAnimator checkers run in the same order as in the earlier passes,
        // one Check_ member per handler type.
        LuaInterface.TypeTraits<CameraPathBezierAnimator.AnimationStartedEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_CameraPathBezierAnimator_AnimationStartedEventHandler));
        LuaInterface.TypeTraits<CameraPathBezierAnimator.AnimationPausedEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_CameraPathBezierAnimator_AnimationPausedEventHandler));
        LuaInterface.TypeTraits<CameraPathBezierAnimator.AnimationStoppedEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_CameraPathBezierAnimator_AnimationStoppedEventHandler));
        LuaInterface.TypeTraits<CameraPathBezierAnimator.AnimationFinishedEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_CameraPathBezierAnimator_AnimationFinishedEventHandler));
        LuaInterface.TypeTraits<CameraPathBezierAnimator.AnimationLoopedEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_CameraPathBezierAnimator_AnimationLoopedEventHandler));
        LuaInterface.TypeTraits<CameraPathBezierAnimator.AnimationPingPongEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_CameraPathBezierAnimator_AnimationPingPongEventHandler));
        LuaInterface.TypeTraits<CameraPathBezierAnimator.AnimationPointReachedEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_CameraPathBezierAnimator_AnimationPointReachedEventHandler));
        LuaInterface.TypeTraits<CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler));
        LuaInterface.TypeTraits<System.Action<LoadingPanel>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_LoadingPanel));
        // The VideoPlayer checkers close this part of the list, before LoadingPanel's neighbour
        // Action<int, float> at the end.
        LuaInterface.TypeTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_Video_VideoPlayer_EventHandler));
        LuaInterface.TypeTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler));
        LuaInterface.TypeTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_Video_VideoPlayer_TimeEventHandler));
        LuaInterface.TypeTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Init(new System.Func<IntPtr, int, bool>(factory.Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler));
        // This is the last checker, so the checking pass covers the same types as the two creator
        // passes, from the TypeTraits<System.Action> line onward.
        LuaInterface.TypeTraits<System.Action<int, float>>.Init(new System.Func<IntPtr, int, bool>(factory.Check_System_Action_int_float));

        // The fourth pass assigns push functions directly to StackTraits<T>.Push instead of
        // calling Init. Each is an Action<IntPtr, T>: it takes a handle and a value of the
        // registered delegate type, so its second parameter is the delegate type itself, not
        // object. Because this is plain assignment, a later Register call replaces whatever Push
        // held at that moment, including a value set in between.
        LuaInterface.StackTraits<System.Action>.Push = new System.Action<System.IntPtr, System.Action>(factory.Push_System_Action);
        LuaInterface.StackTraits<UnityEngine.Events.UnityAction>.Push = new System.Action<System.IntPtr, UnityEngine.Events.UnityAction>(factory.Push_UnityEngine_Events_UnityAction);
        // Push_System_Predicate_int receives a Predicate<int> delegate as its value, not an int.
        // Every push in this pass receives a delegate of its own listed type.
        LuaInterface.StackTraits<System.Predicate<int>>.Push = new System.Action<System.IntPtr, System.Predicate<int>>(factory.Push_System_Predicate_int);
        LuaInterface.StackTraits<System.Action<int>>.Push = new System.Action<System.IntPtr, System.Action<int>>(factory.Push_System_Action_int);
        LuaInterface.StackTraits<System.Comparison<int>>.Push = new System.Action<System.IntPtr, System.Comparison<int>>(factory.Push_System_Comparison_int);
        LuaInterface.StackTraits<System.Func<int, int>>.Push = new System.Action<System.IntPtr, System.Func<int, int>>(factory.Push_System_Func_int_int);
        LuaInterface.StackTraits<UnityEngine.Camera.CameraCallback>.Push = new System.Action<System.IntPtr, UnityEngine.Camera.CameraCallback>(factory.Push_UnityEngine_Camera_CameraCallback);
        LuaInterface.StackTraits<UnityEngine.Application.AdvertisingIdentifierCallback>.Push = new System.Action<System.IntPtr, UnityEngine.Application.AdvertisingIdentifierCallback>(factory.Push_UnityEngine_Application_AdvertisingIdentifierCallback);
        LuaInterface.StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = new System.Action<System.IntPtr, UnityEngine.Application.LowMemoryCallback>(factory.Push_UnityEngine_Application_LowMemoryCallback);
        LuaInterface.StackTraits<UnityEngine.Application.LogCallback>.Push = new System.Action<System.IntPtr, UnityEngine.Application.LogCallback>(factory.Push_UnityEngine_Application_LogCallback);
        LuaInterface.StackTraits<System.Action<bool>>.Push = new System.Action<System.IntPtr, System.Action<bool>>(factory.Push_System_Action_bool);
        LuaInterface.StackTraits<System.Action<string>>.Push = new System.Action<System.IntPtr, System.Action<string>>(factory.Push_System_Action_string);
        LuaInterface.StackTraits<System.Func<bool>>.Push = new System.Action<System.IntPtr, System.Func<bool>>(factory.Push_System_Func_bool);
        // The explicit Action<System.IntPtr, ...> construction spells out the whole delegate type
        // a second time, so this nested generic appears twice on one line. If the Push member's
        // second parameter does not match that type exactly, the method-group conversion fails at
        // compile time.
        LuaInterface.StackTraits<System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.PhysicsScene, Unity.Collections.NativeArray<UnityEngine.ModifiableContactPair>>>(factory.Push_System_Action_UnityEngine_PhysicsScene_Unity_Collections_NativeArray_UnityEngine_ModifiableContactPair);
        LuaInterface.StackTraits<UnityEngine.AudioClip.PCMReaderCallback>.Push = new System.Action<System.IntPtr, UnityEngine.AudioClip.PCMReaderCallback>(factory.Push_UnityEngine_AudioClip_PCMReaderCallback);
        LuaInterface.StackTraits<UnityEngine.AudioClip.PCMSetPositionCallback>.Push = new System.Action<System.IntPtr, UnityEngine.AudioClip.PCMSetPositionCallback>(factory.Push_UnityEngine_AudioClip_PCMSetPositionCallback);
        LuaInterface.StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.AsyncOperation>>(factory.Push_System_Action_UnityEngine_AsyncOperation);
        // Engine.OnActionDelegate's push takes the project delegate as its value, in the same
        // Action<IntPtr, T> shape as the library types.
        LuaInterface.StackTraits<Engine.OnActionDelegate>.Push = new System.Action<System.IntPtr, Engine.OnActionDelegate>(factory.Push_Engine_OnActionDelegate);
        LuaInterface.StackTraits<Engine.LogCallBack>.Push = new System.Action<System.IntPtr, Engine.LogCallBack>(factory.Push_Engine_LogCallBack);
        LuaInterface.StackTraits<System.Action<UnityEngine.Networking.UnityWebRequest>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.Networking.UnityWebRequest>>(factory.Push_System_Action_UnityEngine_Networking_UnityWebRequest);
        LuaInterface.StackTraits<System.Action<int, object, string>>.Push = new System.Action<System.IntPtr, System.Action<int, object, string>>(factory.Push_System_Action_int_object_string);
        LuaInterface.StackTraits<System.Action<float>>.Push = new System.Action<System.IntPtr, System.Action<float>>(factory.Push_System_Action_float);
        LuaInterface.StackTraits<System.Action<int, object>>.Push = new System.Action<System.IntPtr, System.Action<int, object>>(factory.Push_System_Action_int_object);
        LuaInterface.StackTraits<System.Action<UnityEngine.GameObject>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.GameObject>>(factory.Push_System_Action_UnityEngine_GameObject);
        LuaInterface.StackTraits<System.Action<UnityEngine.Object, bool>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.Object, bool>>(factory.Push_System_Action_UnityEngine_Object_bool);
        LuaInterface.StackTraits<System.Action<string, bool>>.Push = new System.Action<System.IntPtr, System.Action<string, bool>>(factory.Push_System_Action_string_bool);
        // Push_System_Action_bytes takes an Action<byte[]> as its second parameter; the
        // method-group conversion checks this when the code compiles.
        LuaInterface.StackTraits<System.Action<byte[]>>.Push = new System.Action<System.IntPtr, System.Action<byte[]>>(factory.Push_System_Action_bytes);
        LuaInterface.StackTraits<System.Action<UnityEngine.RuntimeAnimatorController>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.RuntimeAnimatorController>>(factory.Push_System_Action_UnityEngine_RuntimeAnimatorController);
        LuaInterface.StackTraits<System.Action<UnityEngine.AudioClip>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.AudioClip>>(factory.Push_System_Action_UnityEngine_AudioClip);
        LuaInterface.StackTraits<System.Action<UnityEngine.GameObject, bool>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.GameObject, bool>>(factory.Push_System_Action_UnityEngine_GameObject_bool);
        LuaInterface.StackTraits<HttpLoader.HttpCallback>.Push = new System.Action<System.IntPtr, HttpLoader.HttpCallback>(factory.Push_HttpLoader_HttpCallback);
        LuaInterface.StackTraits<System.Action<Core.VersionMgr.UpdateState>>.Push = new System.Action<System.IntPtr, System.Action<Core.VersionMgr.UpdateState>>(factory.Push_System_Action_Core_VersionMgr_UpdateState);
        LuaInterface.StackTraits<System.Action<long, long>>.Push = new System.Action<System.IntPtr, System.Action<long, long>>(factory.Push_System_Action_long_long);
        LuaInterface.StackTraits<System.Action<Core.VersionMgr.ErrorType, string>>.Push = new System.Action<System.IntPtr, System.Action<Core.VersionMgr.ErrorType, string>>(factory.Push_System_Action_Core_VersionMgr_ErrorType_string);
        LuaInterface.StackTraits<System.Action<UnityEngine.Texture2D>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.Texture2D>>(factory.Push_System_Action_UnityEngine_Texture2D);
        // The UICamera pushes begin here. Each line's Action second type argument names the same
        // nested type as StackTraits on its left.
        LuaInterface.StackTraits<UICamera.GetKeyStateFunc>.Push = new System.Action<System.IntPtr, UICamera.GetKeyStateFunc>(factory.Push_UICamera_GetKeyStateFunc);
        LuaInterface.StackTraits<UICamera.GetAxisFunc>.Push = new System.Action<System.IntPtr, UICamera.GetAxisFunc>(factory.Push_UICamera_GetAxisFunc);
        LuaInterface.StackTraits<UICamera.GetAnyKeyFunc>.Push = new System.Action<System.IntPtr, UICamera.GetAnyKeyFunc>(factory.Push_UICamera_GetAnyKeyFunc);
        LuaInterface.StackTraits<UICamera.GetMouseDelegate>.Push = new System.Action<System.IntPtr, UICamera.GetMouseDelegate>(factory.Push_UICamera_GetMouseDelegate);
        LuaInterface.StackTraits<UICamera.GetTouchDelegate>.Push = new System.Action<System.IntPtr, UICamera.GetTouchDelegate>(factory.Push_UICamera_GetTouchDelegate);
        LuaInterface.StackTraits<UICamera.RemoveTouchDelegate>.Push = new System.Action<System.IntPtr, UICamera.RemoveTouchDelegate>(factory.Push_UICamera_RemoveTouchDelegate);
        LuaInterface.StackTraits<UICamera.OnScreenResize>.Push = new System.Action<System.IntPtr, UICamera.OnScreenResize>(factory.Push_UICamera_OnScreenResize);
        LuaInterface.StackTraits<UICamera.OnCustomInput>.Push = new System.Action<System.IntPtr, UICamera.OnCustomInput>(factory.Push_UICamera_OnCustomInput);
        LuaInterface.StackTraits<UICamera.OnSchemeChange>.Push = new System.Action<System.IntPtr, UICamera.OnSchemeChange>(factory.Push_UICamera_OnSchemeChange);
        LuaInterface.StackTraits<UICamera.VoidDelegate>.Push = new System.Action<System.IntPtr, UICamera.VoidDelegate>(factory.Push_UICamera_VoidDelegate);
        LuaInterface.StackTraits<UICamera.BoolDelegate>.Push = new System.Action<System.IntPtr, UICamera.BoolDelegate>(factory.Push_UICamera_BoolDelegate);
        LuaInterface.StackTraits<UICamera.FloatDelegate>.Push = new System.Action<System.IntPtr, UICamera.FloatDelegate>(factory.Push_UICamera_FloatDelegate);
        LuaInterface.StackTraits<UICamera.VectorDelegate>.Push = new System.Action<System.IntPtr, UICamera.VectorDelegate>(factory.Push_UICamera_VectorDelegate);
        LuaInterface.StackTraits<UICamera.ObjectDelegate>.Push = new System.Action<System.IntPtr, UICamera.ObjectDelegate>(factory.Push_UICamera_ObjectDelegate);
        LuaInterface.StackTraits<UICamera.KeyCodeDelegate>.Push = new System.Action<System.IntPtr, UICamera.KeyCodeDelegate>(factory.Push_UICamera_KeyCodeDelegate);
        LuaInterface.StackTraits<UICamera.MoveDelegate>.Push = new System.Action<System.IntPtr, UICamera.MoveDelegate>(factory.Push_UICamera_MoveDelegate);
        LuaInterface.StackTraits<UICamera.GetTouchCountCallback>.Push = new System.Action<System.IntPtr, UICamera.GetTouchCountCallback>(factory.Push_UICamera_GetTouchCountCallback);
        LuaInterface.StackTraits<UICamera.GetTouchCallback>.Push = new System.Action<System.IntPtr, UICamera.GetTouchCallback>(factory.Push_UICamera_GetTouchCallback);
        // Localization's pushes take the two Localization delegate types as values, one line each,
        // in the order of the earlier passes.
        LuaInterface.StackTraits<Localization.LoadFunction>.Push = new System.Action<System.IntPtr, Localization.LoadFunction>(factory.Push_Localization_LoadFunction);
        LuaInterface.StackTraits<Localization.OnLocalizeNotification>.Push = new System.Action<System.IntPtr, Localization.OnLocalizeNotification>(factory.Push_Localization_OnLocalizeNotification);
        LuaInterface.StackTraits<UIRect.OnAnchorFinishCallBack>.Push = new System.Action<System.IntPtr, UIRect.OnAnchorFinishCallBack>(factory.Push_UIRect_OnAnchorFinishCallBack);
        LuaInterface.StackTraits<UIWidget.OnDimensionsChanged>.Push = new System.Action<System.IntPtr, UIWidget.OnDimensionsChanged>(factory.Push_UIWidget_OnDimensionsChanged);
        LuaInterface.StackTraits<UIWidget.OnPostFillCallback>.Push = new System.Action<System.IntPtr, UIWidget.OnPostFillCallback>(factory.Push_UIWidget_OnPostFillCallback);
        LuaInterface.StackTraits<UIDrawCall.OnRenderCallback>.Push = new System.Action<System.IntPtr, UIDrawCall.OnRenderCallback>(factory.Push_UIDrawCall_OnRenderCallback);
        LuaInterface.StackTraits<UIWidget.HitCheck>.Push = new System.Action<System.IntPtr, UIWidget.HitCheck>(factory.Push_UIWidget_HitCheck);
        LuaInterface.StackTraits<UILabel.ModifierFunc>.Push = new System.Action<System.IntPtr, UILabel.ModifierFunc>(factory.Push_UILabel_ModifierFunc);
        LuaInterface.StackTraits<UIToggle.Validate>.Push = new System.Action<System.IntPtr, UIToggle.Validate>(factory.Push_UIToggle_Validate);
        LuaInterface.StackTraits<UIProgressBar.OnDragFinished>.Push = new System.Action<System.IntPtr, UIProgressBar.OnDragFinished>(factory.Push_UIProgressBar_OnDragFinished);
        LuaInterface.StackTraits<UIGrid.OnReposition>.Push = new System.Action<System.IntPtr, UIGrid.OnReposition>(factory.Push_UIGrid_OnReposition);
        // The push for Comparison<Transform> receives the comparison delegate itself, not a
        // Transform or a sort result.
        LuaInterface.StackTraits<System.Comparison<UnityEngine.Transform>>.Push = new System.Action<System.IntPtr, System.Comparison<UnityEngine.Transform>>(factory.Push_System_Comparison_UnityEngine_Transform);
        LuaInterface.StackTraits<UIInput.OnValidate>.Push = new System.Action<System.IntPtr, UIInput.OnValidate>(factory.Push_UIInput_OnValidate);
        LuaInterface.StackTraits<UIScrollView.OnDragNotification>.Push = new System.Action<System.IntPtr, UIScrollView.OnDragNotification>(factory.Push_UIScrollView_OnDragNotification);
        // UITable.OnReposition gets its own push, separate from UIGrid.OnReposition a few lines
        // up, because StackTraits closed over the two nested types are different classes.
        LuaInterface.StackTraits<UITable.OnReposition>.Push = new System.Action<System.IntPtr, UITable.OnReposition>(factory.Push_UITable_OnReposition);
        LuaInterface.StackTraits<UIWrapContent.OnInitializeItem>.Push = new System.Action<System.IntPtr, UIWrapContent.OnInitializeItem>(factory.Push_UIWrapContent_OnInitializeItem);
        LuaInterface.StackTraits<UIPanel.OnGeometryUpdated>.Push = new System.Action<System.IntPtr, UIPanel.OnGeometryUpdated>(factory.Push_UIPanel_OnGeometryUpdated);
        LuaInterface.StackTraits<UIPanel.OnClippingMoved>.Push = new System.Action<System.IntPtr, UIPanel.OnClippingMoved>(factory.Push_UIPanel_OnClippingMoved);
        LuaInterface.StackTraits<UIPanel.OnCreateMaterial>.Push = new System.Action<System.IntPtr, UIPanel.OnCreateMaterial>(factory.Push_UIPanel_OnCreateMaterial);
        LuaInterface.StackTraits<UIDrawCall.OnCreateDrawCall>.Push = new System.Action<System.IntPtr, UIDrawCall.OnCreateDrawCall>(factory.Push_UIDrawCall_OnCreateDrawCall);
        LuaInterface.StackTraits<SpringPanel.OnFinished>.Push = new System.Action<System.IntPtr, SpringPanel.OnFinished>(factory.Push_SpringPanel_OnFinished);
        LuaInterface.StackTraits<UICenterOnChild.OnCenterCallback>.Push = new System.Action<System.IntPtr, UICenterOnChild.OnCenterCallback>(factory.Push_UICenterOnChild_OnCenterCallback);
        LuaInterface.StackTraits<MyUICenterOnChild.OnFinishedCallback>.Push = new System.Action<System.IntPtr, MyUICenterOnChild.OnFinishedCallback>(factory.Push_MyUICenterOnChild_OnFinishedCallback);
        LuaInterface.StackTraits<EventDelegate.Callback>.Push = new System.Action<System.IntPtr, EventDelegate.Callback>(factory.Push_EventDelegate_Callback);
        // TweenCallback's push is set on StackTraits<DG.Tweening.TweenCallback>, which is
        // unrelated to StackTraits<System.Action> at the start of this pass.
        LuaInterface.StackTraits<DG.Tweening.TweenCallback>.Push = new System.Action<System.IntPtr, DG.Tweening.TweenCallback>(factory.Push_DG_Tweening_TweenCallback);
        LuaInterface.StackTraits<System.Action<UnityEngine.Vector3>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.Vector3>>(factory.Push_System_Action_UnityEngine_Vector3);
        LuaInterface.StackTraits<System.Func<UnityEngine.LogType, object, bool>>.Push = new System.Action<System.IntPtr, System.Func<UnityEngine.LogType, object, bool>>(factory.Push_System_Func_UnityEngine_LogType_object_bool);
        // The DOTween pushes follow the getter-then-setter order of the other passes. This wrapper
        // takes the DOGetter<float> delegate itself as its value.
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<float>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<float>>(factory.Push_DG_Tweening_Core_DOGetter_float);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<float>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<float>>(factory.Push_DG_Tweening_Core_DOSetter_float);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<double>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<double>>(factory.Push_DG_Tweening_Core_DOGetter_double);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<double>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<double>>(factory.Push_DG_Tweening_Core_DOSetter_double);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<int>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<int>>(factory.Push_DG_Tweening_Core_DOGetter_int);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<int>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<int>>(factory.Push_DG_Tweening_Core_DOSetter_int);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<uint>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<uint>>(factory.Push_DG_Tweening_Core_DOGetter_uint);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<uint>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<uint>>(factory.Push_DG_Tweening_Core_DOSetter_uint);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<long>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<long>>(factory.Push_DG_Tweening_Core_DOGetter_long);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<long>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<long>>(factory.Push_DG_Tweening_Core_DOSetter_long);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<ulong>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<ulong>>(factory.Push_DG_Tweening_Core_DOGetter_ulong);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<ulong>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<ulong>>(factory.Push_DG_Tweening_Core_DOSetter_ulong);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<string>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<string>>(factory.Push_DG_Tweening_Core_DOGetter_string);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<string>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<string>>(factory.Push_DG_Tweening_Core_DOSetter_string);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Color>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Color>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color);
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.Rect>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.Rect>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect);
        // The RectOffset pair is the last of the DOTween entries here, just as it is in each
        // earlier pass.
        LuaInterface.StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>(factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset);
        LuaInterface.StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = new System.Action<System.IntPtr, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>(factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset);
        LuaInterface.StackTraits<System.Action<UnityEngine.Object>>.Push = new System.Action<System.IntPtr, System.Action<UnityEngine.Object>>(factory.Push_System_Action_UnityEngine_Object);
        // The CameraPathBezierAnimator pushes take each handler type as their value. Their order
        // matches the map, creator and checker passes line for line.
        LuaInterface.StackTraits<CameraPathBezierAnimator.AnimationStartedEventHandler>.Push = new System.Action<System.IntPtr, CameraPathBezierAnimator.AnimationStartedEventHandler>(factory.Push_CameraPathBezierAnimator_AnimationStartedEventHandler);
        LuaInterface.StackTraits<CameraPathBezierAnimator.AnimationPausedEventHandler>.Push = new System.Action<System.IntPtr, CameraPathBezierAnimator.AnimationPausedEventHandler>(factory.Push_CameraPathBezierAnimator_AnimationPausedEventHandler);
        LuaInterface.StackTraits<CameraPathBezierAnimator.AnimationStoppedEventHandler>.Push = new System.Action<System.IntPtr, CameraPathBezierAnimator.AnimationStoppedEventHandler>(factory.Push_CameraPathBezierAnimator_AnimationStoppedEventHandler);
        LuaInterface.StackTraits<CameraPathBezierAnimator.AnimationFinishedEventHandler>.Push = new System.Action<System.IntPtr, CameraPathBezierAnimator.AnimationFinishedEventHandler>(factory.Push_CameraPathBezierAnimator_AnimationFinishedEventHandler);
        LuaInterface.StackTraits<CameraPathBezierAnimator.AnimationLoopedEventHandler>.Push = new System.Action<System.IntPtr, CameraPathBezierAnimator.AnimationLoopedEventHandler>(factory.Push_CameraPathBezierAnimator_AnimationLoopedEventHandler);
        LuaInterface.StackTraits<CameraPathBezierAnimator.AnimationPingPongEventHandler>.Push = new System.Action<System.IntPtr, CameraPathBezierAnimator.AnimationPingPongEventHandler>(factory.Push_CameraPathBezierAnimator_AnimationPingPongEventHandler);
        LuaInterface.StackTraits<CameraPathBezierAnimator.AnimationPointReachedEventHandler>.Push = new System.Action<System.IntPtr, CameraPathBezierAnimator.AnimationPointReachedEventHandler>(factory.Push_CameraPathBezierAnimator_AnimationPointReachedEventHandler);
        LuaInterface.StackTraits<CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler>.Push = new System.Action<System.IntPtr, CameraPathBezierAnimator.AnimationPointReachedWithNumberEventHandler>(factory.Push_CameraPathBezierAnimator_AnimationPointReachedWithNumberEventHandler);
        LuaInterface.StackTraits<System.Action<LoadingPanel>>.Push = new System.Action<System.IntPtr, System.Action<LoadingPanel>>(factory.Push_System_Action_LoadingPanel);
        // The VideoPlayer pushes take the four nested handler types in the same order as their
        // checkers and creators.
        LuaInterface.StackTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Push = new System.Action<System.IntPtr, UnityEngine.Video.VideoPlayer.EventHandler>(factory.Push_UnityEngine_Video_VideoPlayer_EventHandler);
        LuaInterface.StackTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Push = new System.Action<System.IntPtr, UnityEngine.Video.VideoPlayer.ErrorEventHandler>(factory.Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler);
        LuaInterface.StackTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Push = new System.Action<System.IntPtr, UnityEngine.Video.VideoPlayer.TimeEventHandler>(factory.Push_UnityEngine_Video_VideoPlayer_TimeEventHandler);
        LuaInterface.StackTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Push = new System.Action<System.IntPtr, UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>(factory.Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler);
        // This is the last push assignment. After it, every type in the list has a map entry, a
        // DelegateTraits creator, a TypeTraits checker and a StackTraits push, all taken from
        // factory.
        LuaInterface.StackTraits<System.Action<int, float>>.Push = new System.Action<System.IntPtr, System.Action<int, float>>(factory.Push_System_Action_int_float);
    }
}
