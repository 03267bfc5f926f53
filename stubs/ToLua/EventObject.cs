// Stand-in for tolua's EventObject and LuaInterface_EventObjectWrap (EventOp is in src/LuaInterface/LuaCore.cs):
// what Lua reads from a wrapped C# event, so that `Class.ev = Class.ev + func` (or `- func`) tells the event's
// setter to add (or remove) a delegate made from func.
using System;

namespace LuaInterface
{
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func = null;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }
    }

    public class LuaInterface_EventObjectWrap
    {
        public static void Register(LuaState L)
        {
            L.BeginClass(typeof(EventObject), typeof(object));
            L.RegFunction("__add", op_Addition);
            L.RegFunction("__sub", op_Subtraction);
            L.RegFunction("__tostring", ToLua.op_ToString);
            L.EndClass();
        }

        static int op_Addition(IntPtr L)
        {
            return Op(L, EventOp.Add);
        }

        static int op_Subtraction(IntPtr L)
        {
            return Op(L, EventOp.Sub);
        }

        static int Op(IntPtr L, EventOp op)
        {
            EventObject arg0 = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            arg0.func = ToLua.CheckDelegate(arg0.type, L, 2);
            arg0.op = op;
            ToLua.Push(L, arg0);
            return 1;
        }
    }
}
