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
    public class DistanceUnitWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(DistanceUnit), L, translator, 0, 0, 0, 0, -1);
			
			
			Utils.EndObjectRegister(typeof(DistanceUnit), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(DistanceUnit), L, null, 4, 0, 0);
			
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "Pixels", DistanceUnit.Pixels);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "Inches", DistanceUnit.Inches);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "Centimeters", DistanceUnit.Centimeters);
            
			
			
			Utils.RegisterFunc(L, LuaAPI.XLUA_REFREGISTRY_INDEX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(DistanceUnit), L, translator);
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            var lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushDistanceUnit(L, (DistanceUnit)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if(LuaAPI.xlua_is_eq_str(L, 1, "Pixels"))
                {
                    translator.PushDistanceUnit(L, DistanceUnit.Pixels);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "Inches"))
                {
                    translator.PushDistanceUnit(L, DistanceUnit.Inches);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "Centimeters"))
                {
                    translator.PushDistanceUnit(L, DistanceUnit.Centimeters);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for DistanceUnit!");
                }
            }
			else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for DistanceUnit! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
        
	}
}
