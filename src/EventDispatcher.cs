/*
 * Routes integer event IDs to listeners in C# and in Lua. C# delegates are held per ID and are
 * either kept or dropped after one dispatch. For Lua only the ID is recorded, and a match calls
 * the static LuaDispatch hook, which all instances share. Single Lua functions can also be queued
 * for the next dispatch of any ID, and DispatchEvent serves these groups in that fixed order.
 */
using System.Collections.Generic;
using XLua;

namespace Client
{
    public delegate void EventAction(int eventID, object param);

    //事件派发器
    public class EventDispatcher
    {
        //lua端的事件派发函数，由启动程序设置
        public static EventAction LuaDispatch;

        /// <summary>
        /// Listeners adds an empty list to these maps even when called from RemoveListener. The
        /// same delegate may be added twice and is then called twice.
        /// </summary>
        readonly Dictionary<int, List<EventAction>> listeners = new Dictionary<int, List<EventAction>>();
        readonly Dictionary<int, List<EventAction>> onceListeners = new Dictionary<int, List<EventAction>>();
        readonly HashSet<int> luaListeners = new HashSet<int>();
        readonly HashSet<int> luaOnceListeners = new HashSet<int>();
        readonly List<LuaFunction> onceActions = new List<LuaFunction>();

        //添加事件监听
        public void AddListener(int eventID, EventAction action)
        {
            Listeners(listeners, eventID).Add(action);
        }

        //添加lua事件监听
        public void AddLuaListener(int eventID)
        {
            luaListeners.Add(eventID);
        }

        //添加监听，当事件结束后移除
        public void AddListenerOnce(int eventID, EventAction action)
        {
            Listeners(onceListeners, eventID).Add(action);
        }

        //添加监听，当事件结束后移除
        public void AddLuaListenerOnce(int eventID)
        {
            luaOnceListeners.Add(eventID);
        }

        //添加lua函数，下一个事件派发时调用后移除
        public void AddLuaListenerOnce(object action)
        {
            // The argument must be a LuaFunction, or the cast throws.
            onceActions.Add((LuaFunction)action);
        }

        //移除监听
        public void RemoveListener(int eventID, EventAction action)
        {
            // List.Remove drops only the first equal delegate from each list.
            Listeners(listeners, eventID).Remove(action);
            Listeners(onceListeners, eventID).Remove(action);
        }

        //移除lua监听：0 持续的，1 一次的，2 两者
        public void RemoveLuaListener(int eventID, int which)
        {
            if (which == 0 || which == 2)
                luaListeners.Remove(eventID);
            if (which == 1 || which == 2)
                luaOnceListeners.Remove(eventID);
        }

        //触发事件
        public void DispatchEvent(int eventID, object param)
        {
            // Iterating a copy lets listeners add or remove listeners while it runs. An exception
            // from any listener leaves the later groups undone.
            if (listeners.TryGetValue(eventID, out var actions))
                foreach (var action in actions.ToArray())
                    action(eventID, param);
            // The list is taken out before its calls, so a once listener added meanwhile for this
            // ID goes into a fresh list and waits for the next dispatch.
            if (onceListeners.Remove(eventID, out var onceActionsOfId))
                foreach (var action in onceActionsOfId)
                    action(eventID, param);
            // The non-short-circuit | always consumes the once entry, so an ID in both sets gets
            // one LuaDispatch call and stays registered only as kept.
            if (luaListeners.Contains(eventID) | luaOnceListeners.Remove(eventID))
                LuaDispatch?.Invoke(eventID, param);
            // Clearing before calling means that functions queued during this dispatch run on the
            // next one.
            var luaActions = onceActions.ToArray();
            onceActions.Clear();
            foreach (var action in luaActions)
                action.Call(eventID, param);
        }

        public void DispatchEvent(int eventID)
        {
            DispatchEvent(eventID, null);
        }

        //清空所有监听信息
        public void Clear()
        {
            listeners.Clear();
            onceListeners.Clear();
            luaListeners.Clear();
            luaOnceListeners.Clear();
            onceActions.Clear();
        }

        static List<EventAction> Listeners(Dictionary<int, List<EventAction>> map, int eventID)
        {
            if (!map.TryGetValue(eventID, out var list))
                map[eventID] = list = new List<EventAction>();
            return list;
        }
    }
}
