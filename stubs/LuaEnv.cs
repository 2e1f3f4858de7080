// Stand-in for xLua's runtime (not xLua itself): the Lua environment and the Lua values handed to C#, over KeraLua.
using System;
using KeraLua;

namespace XLua
{
    public partial class LuaEnv
    {
        //xlua_wrap wraps a C# function in a Lua closure that raises the error luaL_error returned
        const string Init = @"
local reg, E = debug.getregistry(), {}
local function check(...)
    if ... == E then error((select(2, ...)), 0) end
    return ...
end
reg.xlua_error = E
reg.xlua_wrap = function(f) return function(...) return check(f(...)) end end
CS = {}";

        readonly Lua lua = new Lua();
        readonly ObjectTranslator translator;

        public LuaTable Global { get; }

        public LuaEnv()
        {
            translator = new ObjectTranslator(lua);
            ObjectTranslatorPool.Instance.Add(lua.Handle, translator);
            DoString(Init);
            Register(lua.Handle);
            lua.PushGlobalTable();
            Global = (LuaTable)translator.GetObject(lua.Handle, -1, typeof(LuaTable));
            lua.Pop(1);
        }

        //the generated registration of the wraps (XLuaGenAutoRegister)
        partial void Register(IntPtr L);

        /// <summary>
        /// Returns nothing and has no env argument in this stub, whereas xLua's DoString returns
        /// the chunk's results.
        /// </summary>
        public void DoString(string chunk, string chunkName = "chunk")
        {
            Check(lua, lua.LoadString(chunk, chunkName));
            Check(lua, lua.PCall(0, 0, 0));
        }

        //a Lua error becomes a C# exception with Lua's message
        internal static void Check(Lua lua, LuaStatus status)
        {
            if (status == LuaStatus.OK)
                return;
            string message = lua.ToString(-1, false);
            lua.Pop(1);
            // Throws a plain Exception in this stub, where xLua throws its LuaException.
            throw new Exception(message);
        }
    }

    public abstract class LuaBase
    {
        internal readonly ObjectTranslator translator;
        internal readonly int reference;

        internal LuaBase(ObjectTranslator translator, int reference)
        {
            this.translator = translator;
            this.reference = reference;
        }
    }

    public class LuaFunction : LuaBase
    {
        internal LuaFunction(ObjectTranslator translator, int reference) : base(translator, reference)
        {
        }

        /// <summary>
        /// Discards the function's results in this stub, while xLua's Call returns them as an
        /// object array.
        /// </summary>
        public void Call(params object[] args)
        {
            var lua = translator.lua;
            lua.RawGetInteger(LuaRegistry.Index, reference);
            foreach (var arg in args)
                translator.Push(lua.Handle, arg);
            LuaEnv.Check(lua, lua.PCall(args.Length, 0, 0));
        }
    }

    public class LuaTable : LuaBase
    {
        internal LuaTable(ObjectTranslator translator, int reference) : base(translator, reference)
        {
        }

        public T Get<T>(string key)
        {
            var lua = translator.lua;
            lua.RawGetInteger(LuaRegistry.Index, reference);
            lua.PushString(key);
            lua.RawGet(-2);
            var value = translator.GetObject(lua.Handle, -1, typeof(T));
            lua.Pop(2);
            return (T)value;
        }
    }
}
