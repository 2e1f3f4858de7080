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
    //EventDispatcher的lua接口封装
    public class EventDispatcherWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(EventDispatcher);
            Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddListener", _m_AddListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddLuaListener", _m_AddLuaListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddListenerOnce", _m_AddListenerOnce);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddLuaListenerOnce", _m_AddLuaListenerOnce);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveListener", _m_RemoveListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemoveLuaListener", _m_RemoveLuaListener);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DispatchEvent", _m_DispatchEvent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
		
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
				    EventDispatcher gen_ret = new EventDispatcher();
					translator.Push(L, gen_ret);
				    
				    return 1;
				}
				
			} catch (System.Exception gen_e) {
	            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to EventDispatcher constructor!");
        }
		
		
        
		
		
        
		//添加事件监听
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddListener(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EventDispatcher gen_to_be_invoked = (EventDispatcher)translator.FastGetCSObj(L, 1);
                    
				int gen_arg1 = LuaAPI.xlua_tointeger(L, 2);
				    
				EventAction gen_arg2 = translator.GetDelegate<EventAction>(L, 3);
				    
				
				    
				gen_to_be_invoked.AddListener( gen_arg1, gen_arg2 );
				
				
				
				return 0;
			    
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		//添加lua事件监听
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddLuaListener(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EventDispatcher gen_to_be_invoked = (EventDispatcher)translator.FastGetCSObj(L, 1);
                    
				int gen_arg1 = LuaAPI.xlua_tointeger(L, 2);
				
				
				    
				gen_to_be_invoked.AddLuaListener( gen_arg1 );
				
				
				
				return 0;
			    
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		//添加监听，当事件结束后移除
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddListenerOnce(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EventDispatcher gen_to_be_invoked = (EventDispatcher)translator.FastGetCSObj(L, 1);
                    
				int gen_arg1 = LuaAPI.xlua_tointeger(L, 2);
				    
				EventAction gen_arg2 = translator.GetDelegate<EventAction>(L, 3);
				    
				
				    
				gen_to_be_invoked.AddListenerOnce( gen_arg1, gen_arg2 );
				
				
				
				return 0;
			    
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		//添加监听，当事件结束后移除
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddLuaListenerOnce(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EventDispatcher gen_to_be_invoked = (EventDispatcher)translator.FastGetCSObj(L, 1);
            
            	
                
                
                {
                    if(LuaAPI.lua_gettop(L) == 2 && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                    {
                        int _eventID = LuaAPI.xlua_tointeger(L, 2);
                        
                        gen_to_be_invoked.AddLuaListenerOnce( _eventID );
                        
                        return 0;
                    }
                }
                
                
                
                {
                    if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<object>(L, 2)) 
                    {
                        object _action = translator.GetObject(L, 2, typeof(object));
                        
                        gen_to_be_invoked.AddLuaListenerOnce( _action );
                        
                        return 0;
                    }
                }
                
			    
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to EventDispatcher.AddLuaListenerOnce!");
        }
        
		//移除监听
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveListener(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EventDispatcher gen_to_be_invoked = (EventDispatcher)translator.FastGetCSObj(L, 1);
                    
				int gen_arg1 = LuaAPI.xlua_tointeger(L, 2);
				    
				EventAction gen_arg2 = translator.GetDelegate<EventAction>(L, 3);
				    
				
				    
				gen_to_be_invoked.RemoveListener( gen_arg1, gen_arg2 );
				
				
				
				return 0;
			    
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		//移除lua监听
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemoveLuaListener(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EventDispatcher gen_to_be_invoked = (EventDispatcher)translator.FastGetCSObj(L, 1);
                    
				int gen_arg1 = LuaAPI.xlua_tointeger(L, 2);
				
				
				    
				int gen_arg2 = LuaAPI.xlua_tointeger(L, 3);
				
				
				    
				gen_to_be_invoked.RemoveLuaListener( gen_arg1, gen_arg2 );
				
				
				
				return 0;
			    
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		//触发事件
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DispatchEvent(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EventDispatcher gen_to_be_invoked = (EventDispatcher)translator.FastGetCSObj(L, 1);
            
            	
                
                {
                    if(LuaAPI.lua_gettop(L) == 3 && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && translator.Assignable<object>(L, 3)) 
                    {
                        int _eventID = LuaAPI.xlua_tointeger(L, 2);
                        object _param = translator.GetObject(L, 3, typeof(object));
                        
                        gen_to_be_invoked.DispatchEvent( _eventID, _param );
                        
                        return 0;
                    }
                }
                
                
                {
                    if(LuaAPI.lua_gettop(L) == 2 && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)) 
                    {
                        int _eventID = LuaAPI.xlua_tointeger(L, 2);
                        
                        gen_to_be_invoked.DispatchEvent( _eventID );
                        
                        return 0;
                    }
                }
                
			    
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to EventDispatcher.DispatchEvent!");
        }
        
		//清空所有监听信息
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Clear(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    EventDispatcher gen_to_be_invoked = (EventDispatcher)translator.FastGetCSObj(L, 1);
            
				
				    
				gen_to_be_invoked.Clear(     );
				
				
				
				return 0;
			    
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
		
    }
}
