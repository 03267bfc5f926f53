/*
 * Builds DOTween getter and setter delegates (DOGetter<T>, DOSetter<T>) that forward to Lua
 * functions, and checks or pushes such delegates on a Lua stack, for integer, string, vector,
 * quaternion and color value types. Each factory method takes a LuaFunction, a LuaTable and a
 * flag. A null function yields a delegate that does nothing; otherwise a per-type wrapper object
 * is created and the returned delegate is bound to its Call or CallWithSelf method. The wrapper
 * receives the delegate's MethodInfo only after the delegate exists, so that assignment must
 * follow delegate creation. Check methods test a stack slot against the closed delegate type, and
 * Push methods hand a delegate to ToLua; both take the raw Lua state pointer L.
 */
using System;

public partial class DelegateFactory
{
 #region DG.Tweening.Core.DOSetter<System.Int32>

 /// <summary>
 /// Asks TypeChecker whether the Lua value at stack index pos fits DOSetter&lt;int&gt;; the exact
 /// closed generic type passed with typeof is what the check compares against.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int32>), L, pos);
 }

 /// <summary>
 /// Hands the delegate object o itself to ToLua.Push for the Lua state L; this class does no
 /// conversion of its own.
 /// </summary>
 private void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<System.Int32> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOGetter<System.UInt32>


 /// <summary>
 /// Turns a Lua function into a DOGetter&lt;uint&gt;. Only the flag picks the binding: false binds
 /// Call on a wrapper holding func alone, and true binds CallWithSelf on a wrapper holding func and
 /// self. The self argument is therefore ignored whenever flag is false.
 /// </summary>
 public DG.Tweening.Core.DOGetter<System.UInt32> DG_Tweening_Core_DOGetter_uint(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // A getter must still return something when there is no Lua function, so it yields
  // default(uint), which is 0. A tween reading through it would see 0 on every read.
  if (func == null)
  {
   return () => { return default(System.UInt32); };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOGetter_uint_Event(func);
   var res = new DG.Tweening.Core.DOGetter<System.UInt32>(from.Call);
   // res.Method is the MethodInfo of the bound wrapper method, here Call. It can only be read
   // after the delegate is built, which is why it is stored in the wrapper one step after
   // construction instead of being passed to the constructor.
   from.method = res.Method;
   return res;
  }
  else
  {
   // Same wiring as the branch above, but the wrapper also keeps the LuaTable self and the
   // delegate targets CallWithSelf instead of Call. The following line stores that method's
   // MethodInfo in the wrapper.
   var from = new DG_Tweening_Core_DOGetter_uint_Event(func, self);
   var res = new DG.Tweening.Core.DOGetter<System.UInt32>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Returns true only when TypeChecker accepts the value at stack index pos as a
 /// DOGetter&lt;uint&gt;.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), L, pos);
 }

 /// <summary>
 /// Gives the uint getter delegate to ToLua.Push for state L.
 /// </summary>
 private void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt32> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOSetter<System.UInt32>
 /// <summary>
 /// Setter counterpart for uint: the returned DOSetter&lt;uint&gt; takes one value and returns
 /// nothing. The null and flag handling match the getter factory above.
 /// </summary>
 public DG.Tweening.Core.DOSetter<System.UInt32> DG_Tweening_Core_DOSetter_uint(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // With no Lua function the setter discards its argument. For example, calling the result with 42
  // does nothing and raises no error.
  if (func == null)
  {
   return (param0) => { };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOSetter_uint_Event(func);
   var res = new DG.Tweening.Core.DOSetter<System.UInt32>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOSetter_uint_Event(func, self);
   var res = new DG.Tweening.Core.DOSetter<System.UInt32>(from.CallWithSelf);
   // Stores CallWithSelf's MethodInfo, read from the delegate just created, in the wrapper that
   // keeps self.
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOSetter&lt;uint&gt; at stack index pos; note that DOSetter&lt;int&gt; above is
 /// a distinct closed type.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt32> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOGetter<System.Int64>


 /// <summary>
 /// Factory for DOGetter&lt;long&gt;. A null func gives a getter returning 0L, flag false binds
 /// Call, and flag true binds CallWithSelf with self retained.
 /// </summary>
 public DG.Tweening.Core.DOGetter<System.Int64> DG_Tweening_Core_DOGetter_long(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // default(long) is 0, so a missing function reads as zero. It is never read as a sentinel such
  // as -1.
  if (func == null)
  {
   return () => { return default(System.Int64); };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOGetter_long_Event(func);
   var res = new DG.Tweening.Core.DOGetter<System.Int64>(from.Call);
   // Assigned after the delegate exists, because res.Method is not available earlier.
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOGetter_long_Event(func, self);
   var res = new DG.Tweening.Core.DOGetter<System.Int64>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Checks the value at stack index pos against DOGetter&lt;long&gt;.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int64>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<System.Int64> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOSetter<System.Int64>
 /// <summary>
 /// Builds a DOSetter&lt;long&gt; from a Lua function. The wrapper type differs per value type, so
 /// each setter factory constructs its own _Event class.
 /// </summary>
 public DG.Tweening.Core.DOSetter<System.Int64> DG_Tweening_Core_DOSetter_long(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // The fallback lambda accepts any long, including long.MinValue, and ignores it.
  if (func == null)
  {
   return (param0) => { };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOSetter_long_Event(func);
   var res = new DG.Tweening.Core.DOSetter<System.Int64>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOSetter_long_Event(func, self);
   var res = new DG.Tweening.Core.DOSetter<System.Int64>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOSetter&lt;long&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int64>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<System.Int64> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOGetter<System.UInt64>


 /// <summary>
 /// Factory for DOGetter&lt;ulong&gt;. The result is bound either to Call or, when flag is true, to
 /// CallWithSelf on a wrapper that also holds self.
 /// </summary>
 public DG.Tweening.Core.DOGetter<System.UInt64> DG_Tweening_Core_DOGetter_ulong(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // default(ulong) is 0, the lowest ulong, so a tween reading this fallback always starts from
  // zero.
  if (func == null)
  {
   return () => { return default(System.UInt64); };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOGetter_ulong_Event(func);
   var res = new DG.Tweening.Core.DOGetter<System.UInt64>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
   var res = new DG.Tweening.Core.DOGetter<System.UInt64>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOGetter&lt;ulong&gt;; a DOGetter&lt;long&gt; would be a different closed type
 /// here.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt64> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOSetter<System.UInt64>
 /// <summary>
 /// Builds a DOSetter&lt;ulong&gt;. With a null func, values written by a tween are dropped.
 /// </summary>
 public DG.Tweening.Core.DOSetter<System.UInt64> DG_Tweening_Core_DOSetter_ulong(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  if (func == null)
  {
   return (param0) => { };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOSetter_ulong_Event(func);
   var res = new DG.Tweening.Core.DOSetter<System.UInt64>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
   // Binds CallWithSelf so that the Lua call can be given self as well as the value.
   var res = new DG.Tweening.Core.DOSetter<System.UInt64>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 private bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt64> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOGetter<System.String>


 /// <summary>
 /// Factory for DOGetter&lt;string&gt;, using the same null, flag and MethodInfo steps as the
 /// numeric getters.
 /// </summary>
 public DG.Tweening.Core.DOGetter<System.String> DG_Tweening_Core_DOGetter_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // For a reference type, default(string) is null rather than an empty string, so callers of the
  // fallback getter receive null.
  if (func == null)
  {
   return () => { return default(System.String); };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOGetter_string_Event(func);
   var res = new DG.Tweening.Core.DOGetter<System.String>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   // Wrapper created with both func and self; the delegate below targets CallWithSelf.
   var from = new DG_Tweening_Core_DOGetter_string_Event(func, self);
   var res = new DG.Tweening.Core.DOGetter<System.String>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOGetter&lt;string&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.String>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<System.String> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOSetter<System.String>
 /// <summary>
 /// Builds a DOSetter&lt;string&gt;. A null func gives a lambda that ignores any string passed,
 /// null included.
 /// </summary>
 public DG.Tweening.Core.DOSetter<System.String> DG_Tweening_Core_DOSetter_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  if (func == null)
  {
   return (param0) => { };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOSetter_string_Event(func);
   var res = new DG.Tweening.Core.DOSetter<System.String>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOSetter_string_Event(func, self);
   var res = new DG.Tweening.Core.DOSetter<System.String>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOSetter&lt;string&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.String>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<System.String> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOGetter<UnityEngine.Vector2>


 /// <summary>
 /// Factory for DOGetter&lt;Vector2&gt;, wrapping a Lua function so that DOTween can read a Vector2
 /// through it.
 /// </summary>
 public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // The fallback returns default(Vector2), which is (0, 0).
  if (func == null)
  {
   return () => { return default(UnityEngine.Vector2); };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Vector2>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOGetter&lt;Vector2&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOSetter<UnityEngine.Vector2>
 /// <summary>
 /// Builds a DOSetter&lt;Vector2&gt;. Flag false binds Call, and flag true binds CallWithSelf with
 /// self kept in the wrapper.
 /// </summary>
 public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  if (func == null)
  {
   return (param0) => { };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Vector2>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOGetter<UnityEngine.Vector3>


 /// <summary>
 /// Factory for DOGetter&lt;Vector3&gt;; the steps match the other getter factories.
 /// </summary>
 public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // default(Vector3) is (0, 0, 0), so a tween reading a missing getter starts at the origin.
  if (func == null)
  {
   return () => { return default(UnityEngine.Vector3); };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Vector3>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOGetter&lt;Vector3&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOSetter<UnityEngine.Vector3>
 /// <summary>
 /// Builds a DOSetter&lt;Vector3&gt;; a null func yields a setter that ignores its argument.
 /// </summary>
 public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  if (func == null)
  {
   return (param0) => { };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Vector3>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOSetter&lt;Vector3&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOGetter<UnityEngine.Vector4>


 /// <summary>
 /// Factory for DOGetter&lt;Vector4&gt;.
 /// </summary>
 public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // default(Vector4) has all four components zero.
  if (func == null)
  {
   return () => { return default(UnityEngine.Vector4); };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Vector4>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOGetter&lt;Vector4&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOSetter<UnityEngine.Vector4>
 /// <summary>
 /// Builds a DOSetter&lt;Vector4&gt;, with self used only when flag is true.
 /// </summary>
 public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  if (func == null)
  {
   return (param0) => { };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Vector4>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOSetter&lt;Vector4&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>


 /// <summary>
 /// Factory for DOGetter&lt;Quaternion&gt;.
 /// </summary>
 public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // default(Quaternion) is (0, 0, 0, 0), with every component zero. That is not the identity
  // rotation (0, 0, 0, 1), so code reading this fallback gets a zero quaternion.
  if (func == null)
  {
   return () => { return default(UnityEngine.Quaternion); };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOGetter&lt;Quaternion&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
 }

 private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>
 /// <summary>
 /// Builds a DOSetter&lt;Quaternion&gt;; a null func drops every rotation written to it.
 /// </summary>
 public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  if (func == null)
  {
   return (param0) => { };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOSetter&lt;Quaternion&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
 }

 /// <summary>
 /// Gives the Quaternion setter delegate to ToLua.Push for state L.
 /// </summary>
 private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOGetter<UnityEngine.Color>


 /// <summary>
 /// Factory for DOGetter&lt;Color&gt;.
 /// </summary>
 public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // default(Color) has r, g, b and a all 0, which is black with zero alpha.
  if (func == null)
  {
   return () => { return default(UnityEngine.Color); };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
   var res = new DG.Tweening.Core.DOGetter<UnityEngine.Color>(from.CallWithSelf);
   from.method = res.Method;
   return res;
  }
 }

 /// <summary>
 /// Type check for DOGetter&lt;Color&gt; at stack index pos.
 /// </summary>
 private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
 {
  return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
 }

 /// <summary>
 /// Gives the Color getter delegate to ToLua.Push for state L.
 /// </summary>
 private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
 {
  LuaInterface.ToLua.Push(L, o);
 }

 #endregion

 #region DG.Tweening.Core.DOSetter<UnityEngine.Color>
 /// <summary>
 /// Builds a DOSetter&lt;Color&gt;. Flag false binds Call on a func-only wrapper, and true binds
 /// CallWithSelf on a wrapper that also holds self.
 /// </summary>
 public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
 {
  // With no Lua function, colors written by a tween are ignored.
  if (func == null)
  {
   return (param0) => { };
  }

  if (flag == false)
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(from.Call);
   from.method = res.Method;
   return res;
  }
  else
  {
   var from = new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
   var res = new DG.Tweening.Core.DOSetter<UnityEngine.Color>(from.CallWithSelf);
   // Records CallWithSelf's MethodInfo in the wrapper after the delegate exists, as in every
   // factory above.
   from.method = res.Method;
   return res;
  }
 }

 #endregion
}
