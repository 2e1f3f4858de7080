// Stand-in for xLua's runtime (not xLua itself): registration of the wraps into the Lua state, over KeraLua.
using System;
using System.Runtime.InteropServices;
using KeraLua;
using XLua.LuaDLL;

namespace XLua
{
    public static class Utils
    {
        //the method table being filled, on top of the stack (see BeginObjectRegister)
        public const int METHOD_IDX = -1;

        //pushes the metatable of the type's objects and its method table
        public static void BeginObjectRegister(Type type, IntPtr L, ObjectTranslator translator, int meta_count, int method_count, int getter_count, int setter_count, int type_id = -1)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            lua.NewMetaTable(type.FullName);
            lua.CreateTable(0, method_count);
        }

        /// <summary>
        /// Only the method table becomes __index in this stub. The indexers, base type and getter
        /// and setter counts are ignored, whereas xLua builds property access and inheritance from
        /// them.
        /// </summary>
        public static void EndObjectRegister(Type type, IntPtr L, ObjectTranslator translator, lua_CSFunction csIndexer, lua_CSFunction csNewIndexer, Type base_type, lua_CSFunction arrayIndexer, lua_CSFunction arrayNewIndexer)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            lua.SetField(-2, "__index");
            RegisterFunc(L, -1, "__eq", MetaEq);
            RegisterFunc(L, -1, "__tostring", MetaToString);
            RegisterFunc(L, -1, "__gc", MetaGc);
            lua.Pop(1);
        }

        //pushes the class table; a creator makes it callable
        public static void BeginClassRegister(Type type, IntPtr L, lua_CSFunction creator, int class_field_count, int static_getter_count, int static_setter_count)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            lua.CreateTable(0, class_field_count);
            if (creator != null)
            {
                lua.NewTable();
                RegisterFunc(L, -1, "__call", creator);
                lua.SetMetaTable(-2);
            }
        }

        //puts the class table at CS.<full name>, a nested type A+B at CS.A.B
        public static void EndClassRegister(Type type, IntPtr L, ObjectTranslator translator)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            var names = type.FullName.Split('.', '+');
            lua.GetGlobal("CS");
            for (int i = 0; i < names.Length - 1; i++)
            {
                if (lua.GetField(-1, names[i]) != LuaType.Table)
                {
                    lua.Pop(1);
                    lua.NewTable();
                    lua.PushCopy(-1);
                    lua.SetField(-3, names[i]);
                }
                lua.Remove(-2);
            }
            lua.PushCopy(-2);
            lua.SetField(-2, names[names.Length - 1]);
            lua.Pop(2);
        }

        public static void RegisterFunc(IntPtr L, int idx, string name, lua_CSFunction func)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            idx = lua.AbsIndex(idx);
            var function = new KeraLua.LuaFunction(func);
            ObjectTranslatorPool.Instance.Find(L).keep.Add(function);
            lua.GetField(LuaRegistry.Index, "xlua_wrap");
            lua.PushCFunction(function);
            LuaEnv.Check(lua, lua.PCall(1, 1, 0));
            lua.SetField(idx, name);
        }

        public static void RegisterObject(IntPtr L, ObjectTranslator translator, int idx, string field, object obj)
        {
            var lua = KeraLua.Lua.FromIntPtr(L);
            idx = lua.AbsIndex(idx);
            translator.Push(L, obj);
            lua.SetField(idx, field);
        }

        static int MetaEq(IntPtr L)
        {
            var translator = ObjectTranslatorPool.Instance.Find(L);
            translator.Push(L, Equals(translator.FastGetCSObj(L, 1), translator.FastGetCSObj(L, 2)));
            return 1;
        }

        static int MetaToString(IntPtr L)
        {
            var translator = ObjectTranslatorPool.Instance.Find(L);
            translator.Push(L, translator.FastGetCSObj(L, 1)?.ToString());
            return 1;
        }

        static int MetaGc(IntPtr L)
        {
            ObjectTranslatorPool.Instance.Find(L).objects.Remove(Marshal.ReadInt32(KeraLua.Lua.FromIntPtr(L).ToUserData(1)));
            return 0;
        }
    }
}
