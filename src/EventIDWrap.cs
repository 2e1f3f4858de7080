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
using Client;


namespace XLua.CSObjectWrap
{
    //事件ID
    public class EventIDWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(EventID);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 17, 0, 0);
			
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "OnNetConnect", EventID.OnNetConnect);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "OnNetConnectErr", EventID.OnNetConnectErr);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "OnNetDisConnect", EventID.OnNetDisConnect);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "OnNetworkStateChange", EventID.OnNetworkStateChange);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "OnBeginDownloadResFiles", EventID.OnBeginDownloadResFiles);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "OnResFileDownloaded", EventID.OnResFileDownloaded);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "OnResFileDownloading", EventID.OnResFileDownloading);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "WindowOpen", EventID.WindowOpen);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "GuideOnWindowOpen", EventID.GuideOnWindowOpen);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "WindowClose", EventID.WindowClose);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "GuideOnWindowClose", EventID.GuideOnWindowClose);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "QuickSDKInitCMP", EventID.QuickSDKInitCMP);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "QuickSDKInitFail", EventID.QuickSDKInitFail);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "QuickSDKLoginCMP", EventID.QuickSDKLoginCMP);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "QuickSDKLoginFail", EventID.QuickSDKLoginFail);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "QuickSDKLogoutCMP", EventID.QuickSDKLogoutCMP);
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			return LuaAPI.luaL_error(L, "EventID does not have a constructor!");
        }
		
		
    }
}
