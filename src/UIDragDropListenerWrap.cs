/// <summary>
/// Exposes UIDragDropListener to Lua through the ToLua binding layer. Register declares the class,
/// with UIDragDropItem as its base, and attaches one method, equality and string conversion, and
/// two delegate properties. Each callback reads its arguments from the Lua stack, performs the C#
/// operation and returns how many values it left on the stack. Any exception is turned into a Lua
/// error instead of unwinding into native code.
/// </summary>
public class UIDragDropListenerWrap {
	public static void Register(LuaInterface.LuaState L) {
		// Everything registered between BeginClass and EndClass belongs to this class, so EndClass
		// must come last. Naming UIDragDropItem as the base lets Lua look up members that are not
		// listed here on the base class's registration.
		L.BeginClass(typeof(UIDragDropListener), typeof(UIDragDropItem), null);
		L.RegFunction("StartDragging", StartDragging);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("onDragStart", get_onDragStart, set_onDragStart);
		L.RegVar("onDragDrop", get_onDragDrop, set_onDragDrop);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method on ahead-of-time compiled platforms.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int StartDragging(System.IntPtr L) {
		try {
			// Exactly one argument is required: the instance, as passed by a Lua colon call.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UIDragDropListener obj = (UIDragDropListener)LuaInterface.ToLua.CheckObject<UIDragDropListener>(L, 1);
			UIDragDropItem o = obj.StartDragging();
			// The returned item is pushed as a userdata, or nil if it is null, and the 1 tells Lua
			// that one result is on the stack.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses Unity's overloaded ==, so a destroyed object compares equal to nil.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onDragStart(System.IntPtr L) {
		object o = null;
		try {
			// ToObject does not check the type. A wrong type fails at the cast, and nil fails at
			// the field read. Both paths reach the catch, which reports the nil-index message
			// together with o.
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDragDropListener obj = (UIDragDropListener)o;
			System.Action<UnityEngine.GameObject> ret = obj.onDragStart;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragStart on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_onDragDrop(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDragDropListener obj = (UIDragDropListener)o;
			System.Action<UnityEngine.GameObject> ret = obj.onDragDrop;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragDrop on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onDragStart(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDragDropListener obj = (UIDragDropListener)o;
			// Argument 2 must be a Lua function or a delegate. It is converted to the Action type
			// and then replaces any handler already stored.
			System.Action<UnityEngine.GameObject> arg0 = (System.Action<UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 2);
			obj.onDragStart = arg0;
			return 0;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragStart on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_onDragDrop(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			UIDragDropListener obj = (UIDragDropListener)o;
			System.Action<UnityEngine.GameObject> arg0 = (System.Action<UnityEngine.GameObject>)LuaInterface.ToLua.CheckDelegate<System.Action<UnityEngine.GameObject>>(L, 2);
			obj.onDragDrop = arg0;
			return 0;
		} 
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index onDragDrop on a nil value");
		}
	}
}
