/*
 * Fills in LuaEnv's partial Register, which registers the three enums, EventID and EventDispatcher
 * for Lua.
 */
using System;
using XLua.CSObjectWrap;

namespace XLua
{
    public partial class LuaEnv
    {
        partial void Register(IntPtr L)
        {
            AdSdkGroupPurchaseStateWrap.__Register(L);
            DistanceUnitWrap.__Register(L);
            ResourceTypeWrap.__Register(L);
            EventIDWrap.__Register(L);
            EventDispatcherWrap.__Register(L);
        }
    }
}
