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
    public class ResourceTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(ResourceType), L, translator, 0, 0, 0, 0, -1);
			
			
			Utils.EndObjectRegister(typeof(ResourceType), L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(typeof(ResourceType), L, null, 10, 0, 0);
			
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "None", ResourceType.None);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "Model", ResourceType.Model);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "Audio", ResourceType.Audio);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "Effect", ResourceType.Effect);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "Texture", ResourceType.Texture);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "SceneObject", ResourceType.SceneObject);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "AnimationClip", ResourceType.AnimationClip);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "StandMaterial", ResourceType.StandMaterial);
            Utils.RegisterObject(L, translator, LuaAPI.XLUA_REFREGISTRY_INDEX, "Mesh", ResourceType.Mesh);
            
			
			
			Utils.RegisterFunc(L, LuaAPI.XLUA_REFREGISTRY_INDEX, "__CastFrom", __CastFrom);
			
            Utils.EndClassRegister(typeof(ResourceType), L, translator);
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            var lua_type = LuaAPI.lua_type(L, 1);
            
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushResourceType(L, (ResourceType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushResourceType(L, ResourceType.None);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "Model"))
                {
                    translator.PushResourceType(L, ResourceType.Model);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "Audio"))
                {
                    translator.PushResourceType(L, ResourceType.Audio);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "Effect"))
                {
                    translator.PushResourceType(L, ResourceType.Effect);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "Texture"))
                {
                    translator.PushResourceType(L, ResourceType.Texture);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "SceneObject"))
                {
                    translator.PushResourceType(L, ResourceType.SceneObject);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "AnimationClip"))
                {
                    translator.PushResourceType(L, ResourceType.AnimationClip);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "StandMaterial"))
                {
                    translator.PushResourceType(L, ResourceType.StandMaterial);
                }
				else if(LuaAPI.xlua_is_eq_str(L, 1, "Mesh"))
                {
                    translator.PushResourceType(L, ResourceType.Mesh);
                }
                else
                {
                    return LuaAPI.luaL_error(L, "invalid string for ResourceType!");
                }
            }
			else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for ResourceType! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
        
	}
}
