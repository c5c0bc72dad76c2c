// Stand-in of tolua's LuaInterface: the raw stack calls the wraps use, on KeraLua. The check calls
// throw a LuaException instead of raising a Lua error, and luaL_throw/toluaL_exception hand back the
// error marker that the function's Lua wrapper raises.
using System;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public enum LuaTypes
    {
        LUA_TNONE = -1, LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TLIGHTUSERDATA = 2, LUA_TNUMBER = 3,
        LUA_TSTRING = 4, LUA_TTABLE = 5, LUA_TFUNCTION = 6, LUA_TUSERDATA = 7, LUA_TTHREAD = 8,
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L) { return LuaState.LuaOf(L).GetTop(); }
        public static LuaTypes lua_type(IntPtr L, int index) { return (LuaTypes)LuaState.LuaOf(L).Type(index); }
        public static int lua_isuserdata(IntPtr L, int index) { return LuaState.LuaOf(L).IsUserData(index) ? 1 : 0; }
        public static double lua_tonumber(IntPtr L, int index) { return LuaState.LuaOf(L).ToNumber(index); }
        public static bool lua_toboolean(IntPtr L, int index) { return LuaState.LuaOf(L).ToBoolean(index); }
        public static void lua_pushinteger(IntPtr L, long n) { LuaState.LuaOf(L).PushInteger(n); }
        public static void lua_pushnumber(IntPtr L, double n) { LuaState.LuaOf(L).PushNumber(n); }
        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) LuaState.LuaOf(L).PushNil();
            else LuaState.LuaOf(L).PushString(s);
        }
        public static void lua_pushboolean(IntPtr L, bool b) { LuaState.LuaOf(L).PushBoolean(b); }
        public static void tolua_pushint64(IntPtr L, long n) { LuaState.LuaOf(L).PushInteger(n); }

        public static long tolua_checkint64(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.IsInteger(index)) return lua.ToInteger(index);
            return (long)luaL_checknumber(L, index);
        }

        public static double luaL_checknumber(IntPtr L, int index)
        {
            double? n = LuaState.LuaOf(L).ToNumberX(index);
            if (n == null) throw ArgError(L, index, "number");
            return n.Value;
        }

        public static bool luaL_checkboolean(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(index) != LuaType.Boolean) throw ArgError(L, index, "boolean");
            return lua.ToBoolean(index);
        }

        internal static LuaException ArgError(IntPtr L, int index, string expected)
        {
            Lua lua = LuaState.LuaOf(L);
            string got = lua.Type(index) == LuaType.UserData ? ToLua.ToObject(L, index)?.GetType().Name ?? "userdata" : lua.TypeName(index);
            // Standard Lua's luaL_argerror puts the function's name in this message, as in "bad
            // argument #1 to 'f' (number expected, got string)", and for a method call counts
            // arguments from after self. This message names no function and carries the stack
            // index exactly as it was given.
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", index, expected, got));
        }

        /// <summary>Leaves the error marker and the message as the function's results.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua lua = LuaState.LuaOf(L);
            lua.PushLightUserData(LuaState.ErrorMarker);
            lua.PushString(message ?? "error");
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string msg = null)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            return luaL_throw(L, msg ?? e.Message);
        }
    }
}
