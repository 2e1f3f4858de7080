#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using System;


namespace XLua.CSObjectWrap
{
    public class AdSdkGroupPurchaseStateWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(AdSdkGroup.PurchaseState), L, translator, 0, 0, 0, 0, -1);
			
			
			Utils.EndObjectRegister(typeof(AdSdkGroup.PurchaseState), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(AdSdkGroup.PurchaseState), L, null, 6, 0, 0);
			
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "purchasing", AdSdkGroup.PurchaseState.purchasing);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "success", AdSdkGroup.PurchaseState.success);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "fail", AdSdkGroup.PurchaseState.fail);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "timeout", AdSdkGroup.PurchaseState.timeout);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "cancel", AdSdkGroup.PurchaseState.cancel);
            
			
			
			Utils.RegisterFunc(L, LuaAPI.XLUA_REFREGISTRY_INDEX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(AdSdkGroup.PurchaseState), L, translator);
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            var lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushAdSdkGroupPurchaseState(L, (AdSdkGroup.PurchaseState)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if(LuaAPI.xlua_is_eq_str(L, 1, "purchasing"))
                {
                    translator.PushAdSdkGroupPurchaseState(L, AdSdkGroup.PurchaseState.purchasing);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "success"))
                {
                    translator.PushAdSdkGroupPurchaseState(L, AdSdkGroup.PurchaseState.success);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "fail"))
                {
                    translator.PushAdSdkGroupPurchaseState(L, AdSdkGroup.PurchaseState.fail);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "timeout"))
                {
                    translator.PushAdSdkGroupPurchaseState(L, AdSdkGroup.PurchaseState.timeout);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "cancel"))
                {
                    translator.PushAdSdkGroupPurchaseState(L, AdSdkGroup.PurchaseState.cancel);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for AdSdkGroup.PurchaseState!");
                }
            }
			else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for AdSdkGroup.PurchaseState! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
        
	}
}
