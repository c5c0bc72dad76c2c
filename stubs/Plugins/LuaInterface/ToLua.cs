// Stand-in of tolua's LuaInterface: ToLua, moving values between the Lua stack and C#.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    public static class ToLua
    {
        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        /// <summary>The C# object of a userdata, or null.</summary>
        public static object ToObject(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(index) != LuaType.UserData) return null;
            return LuaState.Get(L).ObjectAt(index);
        }

        /// <summary>Any Lua value as C#: numbers as double, tables and functions as references.</summary>
        public static object ToVarObject(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            switch (lua.Type(index))
            {
                case LuaType.Number: return lua.ToNumber(index);
                case LuaType.String: return lua.ToString(index, false);
                case LuaType.Boolean: return lua.ToBoolean(index);
                case LuaType.Table: return new LuaTable(Ref(L, index), LuaState.Get(L));
                case LuaType.Function: return ToLuaFunction(L, index);
                case LuaType.UserData: return ToObject(L, index);
                case LuaType.LightUserData: return lua.ToUserData(index);
                default: return null;
            }
        }

        static int Ref(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            lua.PushCopy(index);
            return lua.Ref(LuaRegistry.Index);
        }

        public static string ToString(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            LuaType t = lua.Type(index);
            if (t == LuaType.String || t == LuaType.Number) return lua.ToString(index, false);
            if (t == LuaType.UserData) return ToObject(L, index)?.ToString();
            return null;
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int index)
        {
            if (LuaState.LuaOf(L).Type(index) != LuaType.Function) return null;
            return new LuaFunction(Ref(L, index), LuaState.Get(L));
        }

        public static string CheckString(IntPtr L, int index)
        {
            LuaType t = LuaState.LuaOf(L).Type(index);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t == LuaType.String || t == LuaType.Number) return LuaState.LuaOf(L).ToString(index, false);
            throw LuaDLL.ArgError(L, index, "string");
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int index)
        {
            LuaType t = LuaState.LuaOf(L).Type(index);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t != LuaType.Function) throw LuaDLL.ArgError(L, index, "function");
            return ToLuaFunction(L, index);
        }

        public static LuaTable CheckLuaTable(IntPtr L, int index)
        {
            LuaType t = LuaState.LuaOf(L).Type(index);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            if (t != LuaType.Table) throw LuaDLL.ArgError(L, index, "table");
            return new LuaTable(Ref(L, index), LuaState.Get(L));
        }

        /// <summary>A userdata of that type (or one derived from it), or null for nil.</summary>
        public static object CheckObject(IntPtr L, int index, Type type)
        {
            LuaType t = LuaState.LuaOf(L).Type(index);
            if (t == LuaType.Nil || t == LuaType.None) return null;
            object o = t == LuaType.UserData ? ToObject(L, index) : null;
            if (o != null && type.IsInstanceOfType(o)) return o;
            throw LuaDLL.ArgError(L, index, type.FullName);
        }

        /// <summary>As CheckObject; a destroyed engine object reads as null.</summary>
        public static object CheckUnityObject(IntPtr L, int index, Type type)
        {
            object o = CheckObject(L, index, type);
            return o is UnityEngine.Object u && !u ? null : o;
        }

        public static char[] CheckCharBuffer(IntPtr L, int index)
        {
            LuaType t = LuaState.LuaOf(L).Type(index);
            if (t == LuaType.String) return LuaState.LuaOf(L).ToString(index, false).ToCharArray();
            return (char[])CheckObject(L, index, typeof(char[]));
        }

        public static byte[] CheckByteBuffer(IntPtr L, int index)
        {
            LuaType t = LuaState.LuaOf(L).Type(index);
            if (t == LuaType.String) return LuaState.LuaOf(L).ToBuffer(index, false);
            return (byte[])CheckObject(L, index, typeof(byte[]));
        }

        /// <summary>A Lua list of numbers, or a userdata array of T.</summary>
        public static T[] CheckNumberArray<T>(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(index) != LuaType.Table) return (T[])CheckObject(L, index, typeof(T[]));
            int n = (int)lua.RawLen(index);
            T[] result = new T[n];
            for (int i = 0; i < n; i++)
            {
                lua.RawGetInteger(index, i + 1);
                double? v = lua.ToNumberX(-1);
                lua.Pop(1);
                if (v == null) throw new LuaException(string.Format("bad argument #{0} (number expected in array at {1})", index, i + 1));
                result[i] = (T)Convert.ChangeType(v.Value, typeof(T));
            }
            return result;
        }

        public static UnityEngine.Color ToColor(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(index) != LuaType.Table) return (UnityEngine.Color)ToObject(L, index);
            float[] c = new float[4];
            string[] keys = { "r", "g", "b", "a" };
            for (int i = 0; i < 4; i++)
            {
                lua.PushString(keys[i]);
                lua.RawGet(index < 0 ? index - 1 : index);
                c[i] = (float)(lua.ToNumberX(-1) ?? (i == 3 ? 1 : 0));
                lua.Pop(1);
            }
            return new UnityEngine.Color(c[0], c[1], c[2], c[3]);
        }

        public static void Push(IntPtr L, string s) { LuaDLL.lua_pushstring(L, s); }
        public static void Push(IntPtr L, bool b) { LuaDLL.lua_pushboolean(L, b); }
        public static void Push(IntPtr L, long n) { LuaDLL.lua_pushinteger(L, n); }
        public static void Push(IntPtr L, float n) { LuaDLL.lua_pushnumber(L, n); }
        public static void Push(IntPtr L, double n) { LuaDLL.lua_pushnumber(L, n); }
        /// <summary>An engine object as itself; nil when null or destroyed.</summary>
        public static void Push(IntPtr L, UnityEngine.Object o)
        {
            if (!o) LuaState.LuaOf(L).PushNil();
            else PushObject(L, o);
        }

        public static void Push(IntPtr L, LuaBaseRef r)
        {
            if (r == null) LuaState.LuaOf(L).PushNil();
            else r.Push(L);
        }

        /// <summary>Any C# value: primitives and strings as Lua values, anything else as userdata.</summary>
        public static void Push(IntPtr L, object o)
        {
            switch (o)
            {
                case null: LuaState.LuaOf(L).PushNil(); break;
                case string s: Push(L, s); break;
                case bool b: Push(L, b); break;
                case double d: Push(L, d); break;
                case float f: Push(L, f); break;
                case decimal m: Push(L, (double)m); break;
                case LuaBaseRef r: Push(L, r); break;
                case IConvertible c when o.GetType().IsPrimitive && !(o is char): Push(L, Convert.ToInt64(c)); break;
                default: PushObject(L, o); break;
            }
        }

        public static void PushObject(IntPtr L, object o) { LuaState.Get(L).PushObject(o); }
        public static void PushValue(IntPtr L, ValueType v) { PushObject(L, v); }

        /// <summary>__tostring of the objects: the C# ToString.</summary>
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }
    }

    public static class TypeChecker
    {
        /// <summary>Whether the arguments from begin on have these types (nil fits any reference type).</summary>
        public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
        {
            for (int i = 0; i < types.Length; i++)
            {
                if (!CheckType(L, begin + i, types[i])) return false;
            }
            return true;
        }

        static bool CheckType(IntPtr L, int index, Type t)
        {
            Lua lua = LuaState.LuaOf(L);
            LuaType lt = lua.Type(index);
            if (t == typeof(object)) return lt != LuaType.None;
            switch (lt)
            {
                case LuaType.Nil: return !t.IsValueType;
                case LuaType.Number: return t.IsPrimitive && t != typeof(bool);
                case LuaType.String: return t == typeof(string) || t == typeof(char[]) || t == typeof(byte[]);
                case LuaType.Boolean: return t == typeof(bool);
                case LuaType.Function: return t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t);
                case LuaType.Table: return t == typeof(LuaTable) || (t.IsArray && t.GetElementType().IsPrimitive);
                case LuaType.UserData: object o = ToLua.ToObject(L, index); return o != null && t.IsInstanceOfType(o);
                default: return false;
            }
        }
    }
}
