// Stand-in of tolua's LuaInterface: references to Lua values held by C# (functions, tables), the
// delegates that call Lua, and the event operations of `obj.Event = obj.Event + f`.
using System;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState state;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            this.state = state;
        }

        public bool IsAlive { get { return reference > 0 && state != null; } }

        internal void Push(IntPtr L)
        {
            if (!IsAlive) LuaState.LuaOf(L).PushNil();
            else LuaState.LuaOf(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        public void Dispose()
        {
            if (!IsAlive) return;
            lock (state.sync) state.Unref(reference);
            reference = 0;
        }

        /// <summary>Two references are equal when they name the same Lua value.</summary>
        public override bool Equals(object obj)
        {
            LuaBaseRef other = obj as LuaBaseRef;
            if (other == null || !IsAlive || !other.IsAlive || other.state != state) return ReferenceEquals(this, obj);
            lock (state.sync)
            {
                Lua lua = state.lua;
                Push(state.L);
                other.Push(state.L);
                bool same = lua.RawEqual(-1, -2);
                lua.Pop(2);
                return same;
            }
        }

        public override int GetHashCode() { return 0; }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b);
            return a.Equals(b);
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b) { return !(a == b); }
    }

    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        /// <summary>Calls the function; its results come back as C# values. A Lua error is thrown as
        /// a LuaException. Calls from other threads wait for the state.</summary>
        public object[] Call(params object[] args)
        {
            if (!IsAlive) throw new LuaException("the Lua function is disposed");
            lock (state.sync)
            {
                Lua lua = state.lua;
                int top = lua.GetTop();
                Push(state.L);
                args = args ?? new object[] { null };
                foreach (object a in args) ToLua.Push(state.L, a);
                return state.PCall(args.Length, top);
            }
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        public object this[string key]
        {
            set
            {
                lock (state.sync)
                {
                    int top = state.lua.GetTop();
                    Push(state.L);
                    state.lua.PushString(key);
                    ToLua.Push(state.L, value);
                    state.lua.RawSet(-3);
                    state.lua.SetTop(top);
                }
            }
        }
    }

    /// <summary>The target of every delegate made for a Lua function (see DelegateFactory): the
    /// function, and the table it is called on, if any.</summary>
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;

        public LuaDelegate(LuaFunction func, LuaTable self = null)
        {
            this.func = func;
            this.self = self;
        }
    }

    public enum EventOp { None, Add, Sub }

    /// <summary>What the getter of an event gives Lua; `+ f` and `- f` mark it for the setter.</summary>
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public LuaFunction func;
        public string name;

        public EventObject(string name) { this.name = name; }

        public override string ToString() { return "event " + name; }

        internal static int Add(IntPtr L) { return Mark(L, EventOp.Add); }
        internal static int Sub(IntPtr L) { return Mark(L, EventOp.Sub); }

        static int Mark(IntPtr L, EventOp op)
        {
            EventObject ev = ToLua.ToObject(L, 1) as EventObject;
            if (ev == null) throw new LuaException("the left side of an event's + or - must be the event");
            LuaFunction f = ToLua.CheckLuaFunction(L, 2);
            if (f == null) throw LuaDLL.ArgError(L, 2, "function");
            ev.op = op;
            ev.func = f;
            ToLua.PushObject(L, ev);
            return 1;
        }
    }

    public static class LuaMisc
    {
        /// <summary>The delegate an event of obj holds now (its backing field), or null.</summary>
        public static Delegate GetEventHandler(object obj, Type t, string eventName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type type = obj != null ? obj.GetType() : t; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(eventName, flags);
                if (field != null) return field.GetValue(obj) as Delegate;
            }
            return null;
        }
    }

    /// <summary>The runtime's own log (the wraps name it; none writes to it).</summary>
    public static class Debugger
    {
    }
}
