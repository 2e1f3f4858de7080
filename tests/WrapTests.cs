/*
 * Checks from Lua the enum, EventID and error paths of the wraps, along with Program.Main's exit
 * codes. Start writes a script to a temporary file and runs it through Program.Main, so the script
 * also gets the LuaDispatch hook.
 */
using System.IO;
using Client;
using XLua;
using Xunit;

//EventDispatcher.LuaDispatch is static: the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class WrapTests
{
    internal static int Start(string script)
    {
        var path = Path.GetTempFileName();
        File.WriteAllText(path, script);
        return Program.Main(new[] { path });
    }

    [Theory]
    [InlineData("CS.AdSdkGroup.PurchaseState", "purchasing,success,fail,timeout,cancel")]
    [InlineData("CS.DistanceUnit", "Pixels,Inches,Centimeters")]
    [InlineData("CS.ResourceType", "None,Model,Audio,Effect,Texture,SceneObject,AnimationClip,StandMaterial,Mesh")]
    public void EnumValuesAndCastFrom(string type, string names)
    {
        // The position i of each name must map to the same value as the name through __CastFrom,
        // tostring must give the name back, and the next ordinal must differ. For DistanceUnit:
        // Pixels is 0, Inches 1 and Centimeters 2, with 3 unequal to Centimeters.
        new LuaEnv().DoString($@"
            local T, i = {type}, 0
            for name in ('{names}'):gmatch('[^,]+') do
                assert(tostring(T[name]) == name, name)
                assert(T.__CastFrom(i) == T[name] and T.__CastFrom(name) == T[name], name)
                assert(T[name] ~= T.__CastFrom(i + 1), name)
                i = i + 1
            end");
    }

    [Fact]
    public void EventIDsAreDistinctIntegers()
    {
        // pairs walks the EventID class table. math.type rejects floats, and the count must match
        // the sixteen constants.
        new LuaEnv().DoString(@"
            local seen, n = {}, 0
            for name, id in pairs(CS.Client.EventID) do
                assert(math.type(id) == 'integer' and not seen[id], name)
                seen[id], n = true, n + 1
            end
            assert(n == 16 and CS.Client.EventID.QuickSDKLogoutCMP)");
    }

    [Fact]
    public void WrapErrorsReachLua()
    {
        // Names are case sensitive, so 'Success' fails even though 'success' exists. A table is
        // neither a number nor a string, and a static class has no constructor to call.
        new LuaEnv().DoString(@"
            local ok, e = pcall(CS.DistanceUnit.__CastFrom, 'Miles')
            assert(not ok and e == 'invalid string for DistanceUnit!', e)
            ok, e = pcall(CS.AdSdkGroup.PurchaseState.__CastFrom, 'Success')
            assert(not ok and e == 'invalid string for AdSdkGroup.PurchaseState!', e)
            ok, e = pcall(CS.ResourceType.__CastFrom, {})
            assert(not ok and e:find('invalid lua type for ResourceType! Expect number or string', 1, true), e)
            ok, e = pcall(CS.Client.EventID)
            assert(not ok and e == 'EventID does not have a constructor!', e)");
    }

    [Fact]
    public void StartRunsScriptAndFailsOnLuaError()
    {
        // The exit code is 0 when the script runs, and 1 on a wrap error, a Lua error or a missing
        // file argument.
        Assert.Equal(0, Start("assert(CS.DistanceUnit.Inches == CS.DistanceUnit.__CastFrom(1))"));
        Assert.Equal(1, Start("CS.DistanceUnit.__CastFrom('Miles')"));
        Assert.Equal(1, Start("error('boom')"));
        Assert.Equal(1, Program.Main(new string[0]));
    }
}
