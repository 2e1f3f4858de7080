// Stand-in for xLua's runtime (not xLua itself): the Lua API calls the wraps make, over KeraLua.
using System;
using KeraLua;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(IntPtr L);

    public static class Lua
    {
        //the table being filled, on top of the stack (see Utils.BeginClassRegister)
        public const int XLUA_REFREGISTRY_INDEX = -1;

        public static LuaTypes lua_type(IntPtr L, int index)
        {
            return (LuaTypes)KeraLua.Lua.FromIntPtr(L).Type(index);
        }

        public static int lua_gettop(IntPtr L)
        {
            return KeraLua.Lua.FromIntPtr(L).GetTop();
        }

        public static int xlua_tointeger(IntPtr L, int index)
        {
            return (int)KeraLua.Lua.FromIntPtr(L).ToInteger(index);
        }

        public static bool xlua_is_eq_str(IntPtr L, int index, string str)
        {
            return KeraLua.Lua.FromIntPtr(L).ToString(index, false) == str;
        }

        //a longjmp through C# frames hangs the process, so this only returns the error marker and the message;
        //the Lua closure that Utils wraps around each C# function raises the error once the function has returned
        public static int luaL_error(IntPtr L, string message)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            lua.GetField(LuaRegistry.Index, "xlua_error");
            lua.PushString(message);
            return 2;
        }
    }
}

namespace XLua
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL,
        LUA_TBOOLEAN,
        LUA_TLIGHTUSERDATA,
        LUA_TNUMBER,
        LUA_TSTRING,
        LUA_TTABLE,
        LUA_TFUNCTION,
        LUA_TUSERDATA,
        LUA_TTHREAD,
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }
}
