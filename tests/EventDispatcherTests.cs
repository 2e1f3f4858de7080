/*
 * Drives EventDispatcher from Lua scripts through its wrap, with one fresh LuaEnv per test. Run
 * prefixes each script with a dispatcher d and a recorder f that appends {id, param} to calls, so
 * the assertions read the order and arguments of calls. Tests that need OnLuaEvent go through
 * WrapTests.Start, since only Program.Main sets LuaDispatch.
 */
using XLua;
using Xunit;

public class EventDispatcherTests
{
    static void Run(string script)
    {
        new LuaEnv().DoString("local d = CS.Client.EventDispatcher()\nlocal calls = {}\nlocal function f(id, p) calls[#calls + 1] = {id, p} end\n" + script);
    }

    [Fact]
    public void ConstructorMakesDispatcher()
    {
        // tostring uses the object's __tostring, and each constructor call gives a distinct
        // object, so the two compare unequal.
        Run("assert(tostring(d) == 'Client.EventDispatcher' and d ~= CS.Client.EventDispatcher())");
    }

    [Fact]
    public void ListenerGetsIdAndParam()
    {
        // DispatchEvent(3) with no param reaches f with nil, and event 4 has no listener, which
        // leaves exactly two calls.
        Run(@"
            d:AddListener(3, f)
            d:DispatchEvent(3, 'p')
            d:DispatchEvent(3)
            d:DispatchEvent(4, 'other')
            assert(#calls == 2 and calls[1][1] == 3 and calls[1][2] == 'p' and calls[2][2] == nil)");
    }

    [Fact]
    public void OnceListenerIsCalledOnce()
    {
        // Event 4 leaves the once listener in place, and the first dispatch of 3 consumes it, so
        // param 2 is never recorded.
        Run(@"
            d:AddListenerOnce(3, f)
            d:DispatchEvent(4)
            d:DispatchEvent(3, 1)
            d:DispatchEvent(3, 2)
            assert(#calls == 1 and calls[1][2] == 1)");
    }

    [Fact]
    public void RemovedListenerIsNotCalled()
    {
        // One RemoveListener clears both the kept and the once entry. This works because the same
        // Lua function arrives each time as an equal delegate.
        Run(@"
            d:AddListener(3, f)
            d:AddListenerOnce(3, f)
            d:RemoveListener(3, f)
            d:DispatchEvent(3)
            assert(#calls == 0)");
    }

    [Fact]
    public void LuaListenersReachOnLuaEvent()
    {
        // Trace: ID 1 is kept and gives 1:a. ID 2 is once, so it gives 2:b and nothing for c. The
        // once entry for 3 is removed with which=1. ID 1 then gains a once entry, and removing
        // only the kept one lets d through once and drops e. ID 4 loses both entries with which=2.
        Assert.Equal(0, WrapTests.Start(@"
            local calls = {}
            function OnLuaEvent(id, p) calls[#calls + 1] = id .. ':' .. tostring(p) end
            local d = CS.Client.EventDispatcher()
            d:AddLuaListener(1)
            d:AddLuaListenerOnce(2)
            d:AddLuaListenerOnce(3)
            d:DispatchEvent(1, 'a')
            d:DispatchEvent(2, 'b')
            d:DispatchEvent(2, 'c')
            d:RemoveLuaListener(3, 1)
            d:DispatchEvent(3)
            d:AddLuaListenerOnce(1)
            d:RemoveLuaListener(1, 0)
            d:DispatchEvent(1, 'd')
            d:DispatchEvent(1, 'e')
            d:AddLuaListener(4)
            d:AddLuaListenerOnce(4)
            d:RemoveLuaListener(4, 2)
            d:DispatchEvent(4)
            assert(table.concat(calls, ' ') == '1:a 2:b 1:d', table.concat(calls, ' '))"));
    }

    [Fact]
    public void OnceActionGetsNextEvent()
    {
        // f runs on the next dispatch whatever its ID, receiving 5 and 'p', and is gone before
        // event 6.
        Run(@"
            d:AddLuaListenerOnce(f)
            d:DispatchEvent(5, 'p')
            d:DispatchEvent(6)
            assert(#calls == 1 and calls[1][1] == 5 and calls[1][2] == 'p')");
    }

    [Fact]
    public void ClearDropsEveryListener()
    {
        // Each of the five kinds of registration would add 1 to n, and after Clear it stays 0.
        Assert.Equal(0, WrapTests.Start(@"
            local n = 0
            function OnLuaEvent() n = n + 1 end
            local d = CS.Client.EventDispatcher()
            local function f() n = n + 1 end
            d:AddListener(1, f)
            d:AddListenerOnce(1, f)
            d:AddLuaListener(1)
            d:AddLuaListenerOnce(1)
            d:AddLuaListenerOnce(f)
            d:Clear()
            d:DispatchEvent(1)
            assert(n == 0)"));
    }

    [Fact]
    public void WrongArgumentsAndListenerErrorsReachLua()
    {
        // The messages come from the wrap: a string ID gives an argument error, and a Lua error
        // inside a listener returns prefixed with 'c# exception:'.
        Run(@"
            local ok, e = pcall(d.DispatchEvent, d, 'x')
            assert(not ok and e == 'invalid arguments to EventDispatcher.DispatchEvent!', e)
            d:AddListener(3, function() error('boom') end)
            ok, e = pcall(d.DispatchEvent, d, 3)
            assert(not ok and e:find('^c# exception:') and e:find('boom'), e)");
    }
}
