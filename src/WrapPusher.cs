/*
 * Adds typed push methods for the three enums to ObjectTranslator. Each boxes the value and hands
 * it to the general Push.
 */
using System;

namespace XLua
{
    public partial class ObjectTranslator
    {
        public void PushAdSdkGroupPurchaseState(IntPtr L, AdSdkGroup.PurchaseState val)
        {
            Push(L, val);
        }

        public void PushDistanceUnit(IntPtr L, DistanceUnit val)
        {
            Push(L, val);
        }

        public void PushResourceType(IntPtr L, ResourceType val)
        {
            Push(L, val);
        }
    }
}
