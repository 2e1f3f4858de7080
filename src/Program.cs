/*
 * Command-line entry that runs one Lua file in a fresh LuaEnv after pointing EventDispatcher's Lua
 * hook at that environment. It returns 0 on success and 1 on wrong usage or any exception.
 */
using System;
using System.IO;
using XLua;

namespace Client
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: dotnet run --project src -- FILE.lua");
                return 1;
            }
            var luaEnv = new LuaEnv();
            // OnLuaEvent is looked up on every dispatch, so a script may define it late, and
            // nothing is called while it is absent.
            EventDispatcher.LuaDispatch = (eventID, param) => luaEnv.Global.Get<LuaFunction>("OnLuaEvent")?.Call(eventID, param);
            try
            {
                // The leading "@" makes Lua treat the chunk name as a file name in its error
                // messages.
                luaEnv.DoString(File.ReadAllText(args[0]), "@" + args[0]);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
        }
    }
}
