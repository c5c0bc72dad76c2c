// Stand-in of tolua's LuaInterface: the Lua state, on the KeraLua package (Lua 5.4). C# objects are
// userdata with one metatable per registered type, looked up along the base-type chain. A C# error
// never unwinds through C#: a registered function returns a marker and its Lua wrapper raises it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        static readonly Dictionary<IntPtr, LuaState> s_states = new Dictionary<IntPtr, LuaState>();
        internal static readonly IntPtr ErrorMarker = new IntPtr(0x10ad);

        internal readonly Lua lua;
        internal readonly object sync = new object();
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeSlots = new Stack<int>();
        readonly Dictionary<object, int> slotOf = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Type, int> metaOf = new Dictionary<Type, int>();
        readonly Stack<int> tables = new Stack<int>();
        readonly List<LuaBaseRef> delayed = new List<LuaBaseRef>();
        readonly int wrapRef, newClassRef, uboxRef, tracebackRef, objectMeta;

        const string Boot = @"
local marker = ...
local rawget, getmetatable, setmetatable, select, error, tostring = rawget, getmetatable, setmetatable, select, error, tostring
local function check(...)
  if select('#', ...) > 0 and (...) == marker then error((select(2, ...)), 2) end
  return ...
end
local function wrap(f) return function(...) return check(f(...)) end end
local function find(m, k, obj)
  while m do
    local v = rawget(m, k)
    if v ~= nil then return true, v end
    local g = rawget(m, '.get')[k]
    if g then return true, g(obj) end
    m = rawget(m, '.base')
  end
  return false
end
local function setter(m, k)
  while m do
    local s = rawget(m, '.set')[k]
    if s then return s end
    if rawget(m, '.get')[k] then return false end
    m = rawget(m, '.base')
  end
end
local function index(m, obj, k)
  local found, v = find(m, k, obj)
  if found then return v end
  error(""field or property '"" .. tostring(k) .. ""' does not exist"", 3)
end
local function newindex(m, obj, k, v)
  local s = setter(m, k)
  if s then return s(obj, v) end
  if s == false then error(""field or property '"" .. tostring(k) .. ""' is read-only"", 3) end
  error(""field or property '"" .. tostring(k) .. ""' does not exist"", 3)
end
local function inst_index(obj, k) return index(getmetatable(obj), obj, k) end
local function inst_newindex(obj, k, v) return newindex(getmetatable(obj), obj, k, v) end
local static = { __index = function(t, k) return index(t, t, k) end, __newindex = function(t, k, v) return newindex(t, t, k, v) end }
local function newclass(m, name)
  m = m or {}
  m['.get'], m['.set'], m['.name'] = m['.get'] or {}, m['.set'] or {}, name
  m.__index, m.__newindex = inst_index, inst_newindex
  return setmetatable(m, static)
end
return wrap, newclass, setmetatable({}, { __mode = 'v' }), debug.traceback
";

        public LuaState()
        {
            // The state can run scripts as soon as it is built, with the standard Lua libraries
            // open; tolua's LuaState is normally started with a Start() call after construction,
            // and this stub has no such step.
            lua = new Lua(true);
            lua.Encoding = Encoding.UTF8;
            lock (s_states) s_states[lua.Handle] = this;
            if (lua.LoadString(Boot, "LuaState") != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
            lua.PushLightUserData(ErrorMarker);
            if (lua.PCall(1, 4, 0) != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
            tracebackRef = lua.Ref(LuaRegistry.Index);
            uboxRef = lua.Ref(LuaRegistry.Index);
            newClassRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);

            BeginModule(null);
            // Lua sees this base class as the global System_Object, whereas tolua registers it as
            // Object inside a System module table, reached as System.Object.
            BeginClass(typeof(object), null, "System_Object");
            EndClass();
            objectMeta = metaOf[typeof(object)];
            BeginModule("LuaInterface");
            BeginClass(typeof(EventObject), typeof(object));
            RegFunction("__add", EventObject.Add);
            RegFunction("__sub", EventObject.Sub);
            EndClass();
            EndModule();
            EndModule();
        }

        public IntPtr L { get { return lua.Handle; } }

        /// <summary>The state that owns a Lua thread pointer.</summary>
        public static LuaState Get(IntPtr L)
        {
            lock (s_states)
            {
                if (s_states.TryGetValue(L, out LuaState state)) return state;
                Lua thread = Lua.FromIntPtr(L);
                return thread != null && s_states.TryGetValue(thread.MainThread.Handle, out state) ? state : null;
            }
        }

        /// <summary>The Lua (main state or thread) of that pointer.</summary>
        internal static Lua LuaOf(IntPtr L) { return Lua.FromIntPtr(L); }

        // ---- registration -------------------------------------------------------------------

        int Current { get { return tables.Peek(); } }

        void PushRef(int reference) { lua.RawGetInteger(LuaRegistry.Index, reference); }

        /// <summary>Opens the module table of that name in the current one (null: the globals).</summary>
        public void BeginModule(string name)
        {
            if (name == null) lua.PushGlobalTable();
            else
            {
                PushRef(Current);
                lua.PushString(name);
                lua.RawGet(-2);
                if (lua.Type(-1) != LuaType.Table)
                {
                    lua.Pop(1);
                    lua.NewTable();
                    RawSetField(-2, name);
                    lua.PushString(name);
                    lua.RawGet(-2);
                }
                lua.Remove(-2);
            }
            tables.Push(lua.Ref(LuaRegistry.Index));
        }

        public void EndModule() { Unref(tables.Pop()); }

        void OpenClassTable(string name)
        {
            PushRef(newClassRef);
            PushRef(Current);
            lua.PushString(name);
            lua.RawGet(-2);
            lua.Remove(-2);
            if (lua.Type(-1) != LuaType.Table) { lua.Pop(1); lua.PushNil(); }
            lua.PushString(name);
            lua.Call(2, 1);
            PushRef(Current);
            lua.PushCopy(-2);
            RawSetField(-2, name);
            lua.Pop(1);
            tables.Push(lua.Ref(LuaRegistry.Index));
        }

        /// <summary>Opens the class table of a type: its functions, getters and setters, and the
        /// metatable of its objects.</summary>
        public void BeginClass(Type t, Type baseType, string name = null)
        {
            OpenClassTable(name ?? t.Name);
            PushRef(Current);
            if (baseType != null)
            {
                PushRef(MetaFor(baseType));
                RawSetField(-2, ".base");
            }
            SetRawFunction("__gc", Collect);
            lua.Pop(1);
            RegFunction("__tostring", ToLua.op_ToString);
            RegFunction("__eq", EqualObjects);
            metaOf[t] = Current;
        }

        public void EndClass() { tables.Pop(); }

        public void BeginEnum(Type t) { BeginClass(t, typeof(object)); }
        public void EndEnum() { EndClass(); }

        public void BeginStaticLibs(string name) { OpenClassTable(name); }
        public void EndStaticLibs() { Unref(tables.Pop()); }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushRef(Current);
            PushWrapped(func);
            RawSetField(-2, name);
            lua.Pop(1);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            PushRef(Current);
            if (get != null) { lua.PushString(".get"); lua.RawGet(-2); PushWrapped(get); RawSetField(-2, name); lua.Pop(1); }
            if (set != null) { lua.PushString(".set"); lua.RawGet(-2); PushWrapped(set); RawSetField(-2, name); lua.Pop(1); }
            lua.Pop(1);
        }

        /// <summary>Pushes the function as Lua sees it: a C function whose errors come back as a
        /// marker, inside a Lua function that raises them.</summary>
        void PushWrapped(LuaCSFunction func)
        {
            PushRef(wrapRef);
            lua.PushCFunction(Keep(func));
            lua.Call(1, 1);
        }

        void SetRawFunction(string name, LuaCSFunction func)
        {
            lua.PushCFunction(Keep(func));
            RawSetField(-2, name);
        }

        /// <summary>t[name] = the value on top (popped), with no metamethod: class tables raise an
        /// error for names they do not know.</summary>
        void RawSetField(int table, string name)
        {
            int t = lua.AbsIndex(table);
            lua.PushString(name);
            lua.Insert(-2);
            lua.RawSet(t);
        }

        readonly List<KeraLua.LuaFunction> natives = new List<KeraLua.LuaFunction>();

        KeraLua.LuaFunction Keep(LuaCSFunction func)
        {
            KeraLua.LuaFunction native = L =>
            {
                try { return func(L); }
                catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
            };
            natives.Add(native);
            return native;
        }

        static int EqualObjects(IntPtr L)
        {
            object a = ToLua.ToObject(L, 1), b = ToLua.ToObject(L, 2);
            LuaDLL.lua_pushboolean(L, a == null ? b == null : a.Equals(b));
            return 1;
        }

        /// <summary>__gc of every object: the C# object is let go.</summary>
        static int Collect(IntPtr L)
        {
            LuaState state = Get(L);
            Lua lua = LuaOf(L);
            IntPtr block = lua.ToUserData(1);
            if (state == null || block == IntPtr.Zero) return 0;
            state.Release(Marshal.ReadInt32(block));
            return 0;
        }

        // ---- objects ------------------------------------------------------------------------

        /// <summary>The metatable of the nearest registered type: the type, its bases, its interfaces.</summary>
        internal int MetaFor(Type t)
        {
            for (Type b = t; b != null; b = b.BaseType)
                if (metaOf.TryGetValue(b, out int m)) return m;
            foreach (Type i in t.GetInterfaces())
                if (metaOf.TryGetValue(i, out int m)) return m;
            return objectMeta;
        }

        internal void PushObject(object o)
        {
            if (o == null) { lua.PushNil(); return; }
            bool cached = !o.GetType().IsValueType;
            if (cached && slotOf.TryGetValue(o, out int slot))
            {
                PushRef(uboxRef);
                lua.RawGetInteger(-1, slot);
                lua.Remove(-2);
                if (lua.Type(-1) == LuaType.UserData) return;
                lua.Pop(1);
            }
            slot = freeSlots.Count > 0 ? freeSlots.Pop() : objects.Count;
            if (slot == objects.Count) objects.Add(o); else objects[slot] = o;
            if (cached) slotOf[o] = slot;
            IntPtr block = lua.NewUserData(4);
            Marshal.WriteInt32(block, slot);
            PushRef(MetaFor(o.GetType()));
            lua.SetMetaTable(-2);
            if (cached)
            {
                PushRef(uboxRef);
                lua.PushCopy(-2);
                lua.RawSetInteger(-2, slot);
                lua.Pop(1);
            }
        }

        internal object ObjectAt(int index)
        {
            IntPtr block = lua.ToUserData(index);
            if (block == IntPtr.Zero) return null;
            int slot = Marshal.ReadInt32(block);
            return slot >= 0 && slot < objects.Count ? objects[slot] : null;
        }

        void Release(int slot)
        {
            if (slot < 0 || slot >= objects.Count || objects[slot] == null) return;
            object o = objects[slot];
            if (slotOf.TryGetValue(o, out int s) && s == slot) slotOf.Remove(o);
            objects[slot] = null;
            freeSlots.Push(slot);
        }

        // ---- running ------------------------------------------------------------------------

        internal void Unref(int reference) { lua.Unref(LuaRegistry.Index, reference); }

        /// <summary>Calls the function on top of the stack below its nargs arguments, with a traceback
        /// on error; a Lua error becomes a LuaException.</summary>
        internal object[] PCall(int nargs, int oldTop)
        {
            PushRef(tracebackRef);
            lua.Insert(oldTop + 1);
            LuaStatus status = lua.PCall(nargs, -1, oldTop + 1);
            if (status != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.SetTop(oldTop);
                throw new LuaException(message);
            }
            int n = lua.GetTop() - oldTop - 1;
            object[] results = new object[n];
            for (int i = 0; i < n; i++) results[i] = ToLua.ToVarObject(L, oldTop + 2 + i);
            lua.SetTop(oldTop);
            return results;
        }

        /// <summary>Runs a chunk; its results come back as C# values.</summary>
        public object[] DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            lock (sync)
            {
                int top = lua.GetTop();
                if (lua.LoadString(chunk, chunkName) != LuaStatus.OK)
                {
                    string message = lua.ToString(-1, false);
                    lua.SetTop(top);
                    throw new LuaException(message);
                }
                return PCall(0, top);
            }
        }

        /// <summary>The global function of that name (a dotted path is followed), or null.</summary>
        public LuaFunction GetFunction(string name)
        {
            // Each call takes a new registry reference and builds a new LuaFunction, so two calls
            // for one name give two objects that are equal by == and Equals but are not the same
            // object. tolua's GetFunction instead hands back its cached LuaFunction for that name
            // while that object is still alive.
            int reference = RefAt(name, LuaType.Function);
            return reference == 0 ? null : new LuaFunction(reference, this);
        }

        public LuaTable GetTable(string name)
        {
            int reference = RefAt(name, LuaType.Table);
            return reference == 0 ? null : new LuaTable(reference, this);
        }

        /// <summary>A registry reference to the value at that path when it is of that type, else 0.</summary>
        int RefAt(string name, LuaType type)
        {
            lock (sync)
            {
                int top = lua.GetTop();
                PushPath(name);
                int reference = lua.Type(-1) == type ? lua.Ref(LuaRegistry.Index) : 0;
                lua.SetTop(top);
                return reference;
            }
        }

        void PushPath(string name)
        {
            lua.PushGlobalTable();
            foreach (string part in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table) { lua.Pop(1); lua.PushNil(); return; }
                lua.PushString(part);
                lua.RawGet(-2);
                lua.Remove(-2);
            }
        }

        /// <summary>Lets go of a reference at the next Collect, outside any call in progress.</summary>
        public void DelayDispose(LuaBaseRef reference)
        {
            if (reference != null) lock (delayed) delayed.Add(reference);
        }

        public void Collect()
        {
            LuaBaseRef[] due;
            lock (delayed) { due = delayed.ToArray(); delayed.Clear(); }
            foreach (LuaBaseRef r in due) r.Dispose();
        }

        public void Dispose()
        {
            lock (sync)
            {
                lock (s_states) s_states.Remove(lua.Handle);
                lua.Close();
                objects.Clear();
                slotOf.Clear();
            }
        }
    }
}
