// Stand-in for xLua's runtime (not xLua itself): C# values to Lua and back, over KeraLua.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using KeraLua;

namespace XLua
{
    public class ObjectTranslatorPool
    {
        public static readonly ObjectTranslatorPool Instance = new ObjectTranslatorPool();

        readonly Dictionary<IntPtr, ObjectTranslator> translators = new Dictionary<IntPtr, ObjectTranslator>();

        internal void Add(IntPtr L, ObjectTranslator translator)
        {
            translators[L] = translator;
        }

        //L may be a coroutine's state: its main state finds the translator
        public ObjectTranslator Find(IntPtr L)
        {
            return translators[Lua.FromIntPtr(L).MainThread.Handle];
        }
    }

    public partial class ObjectTranslator
    {
        internal readonly Lua lua;
        //delegates handed to native code, kept for the life of the LuaEnv
        internal readonly List<Delegate> keep = new List<Delegate>();
        //C# objects held by Lua userdata, by the id the userdata holds
        internal readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        int nextId;
        readonly Dictionary<IntPtr, LuaBase> luaObjects = new Dictionary<IntPtr, LuaBase>();
        readonly Dictionary<(LuaFunction, Type), Delegate> delegates = new Dictionary<(LuaFunction, Type), Delegate>();

        internal ObjectTranslator(Lua lua)
        {
            this.lua = lua;
        }

        public void Push(IntPtr L, object o)
        {
            var lua = Lua.FromIntPtr(L);
            switch (o)
            {
                case null:
                    lua.PushNil();
                    break;
                case bool b:
                    lua.PushBoolean(b);
                    break;
                case string s:
                    lua.PushString(s);
                    break;
                case LuaBase luaObject:
                    lua.RawGetInteger(LuaRegistry.Index, luaObject.reference);
                    break;
                case float or double:
                    lua.PushNumber(Convert.ToDouble(o));
                    break;
                case sbyte or byte or short or ushort or int or uint or long or ulong:
                    lua.PushInteger(Convert.ToInt64(o));
                    break;
                default:
                    Marshal.WriteInt32(lua.NewUserData(sizeof(int)), nextId);
                    objects[nextId++] = o;
                    lua.SetMetaTable(o.GetType().FullName);
                    break;
            }
        }

        public object FastGetCSObj(IntPtr L, int index)
        {
            var lua = Lua.FromIntPtr(L);
            return lua.Type(index) == LuaType.UserData && objects.TryGetValue(Marshal.ReadInt32(lua.ToUserData(index)), out var o) ? o : null;
        }

        /// <summary>
        /// The requested type is ignored in this stub: a number comes back as long or double
        /// whatever type is asked for, whereas xLua converts it to that type.
        /// </summary>
        public object GetObject(IntPtr L, int index, Type type)
        {
            var lua = Lua.FromIntPtr(L);
            switch (lua.Type(index))
            {
                case LuaType.Boolean:
                    return lua.ToBoolean(index);
                case LuaType.Number:
                    return lua.IsInteger(index) ? (object)lua.ToInteger(index) : lua.ToNumber(index);
                case LuaType.String:
                    return lua.ToString(index, false);
                case LuaType.UserData:
                    return FastGetCSObj(L, index);
                case LuaType.Function:
                case LuaType.Table:
                    //the same Lua function or table gives the same C# object
                    var pointer = lua.ToPointer(index);
                    if (!luaObjects.TryGetValue(pointer, out var luaObject))
                    {
                        bool isFunction = lua.Type(index) == LuaType.Function;
                        lua.PushCopy(index);
                        int reference = lua.Ref(LuaRegistry.Index);
                        luaObjects[pointer] = luaObject = isFunction ? new LuaFunction(this, reference) : new LuaTable(this, reference);
                    }
                    return luaObject;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Because GetObject gives long or double, a Lua number never passes as int here, unlike in
        /// xLua.
        /// </summary>
        public bool Assignable<T>(IntPtr L, int index)
        {
            var o = GetObject(L, index, typeof(T));
            return o is T || o == null && !typeof(T).IsValueType;
        }

        //the same Lua function gives the same delegate
        public T GetDelegate<T>(IntPtr L, int index) where T : Delegate
        {
            var function = (LuaFunction)GetObject(L, index, typeof(LuaFunction));
            if (function == null)
                return null;
            if (!delegates.TryGetValue((function, typeof(T)), out var d))
            {
                var parameters = typeof(T).GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
                var args = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
                d = Expression.Lambda<T>(Expression.Call(Expression.Constant(function), nameof(LuaFunction.Call), null, args), parameters).Compile();
                delegates[(function, typeof(T))] = d;
            }
            return (T)d;
        }
    }
}
