-- touches each wrapped type: run with `dotnet run --project src -- example.lua`
print("PurchaseState.success:", CS.AdSdkGroup.PurchaseState.success)
print("PurchaseState.__CastFrom(4):", CS.AdSdkGroup.PurchaseState.__CastFrom(4))
print("DistanceUnit.__CastFrom('Inches') == DistanceUnit.Inches:", CS.DistanceUnit.__CastFrom("Inches") == CS.DistanceUnit.Inches)
print("ResourceType.__CastFrom(8):", CS.ResourceType.__CastFrom(8))
print("DistanceUnit.__CastFrom('Miles'):", pcall(CS.DistanceUnit.__CastFrom, "Miles"))
print("EventID.WindowOpen:", CS.Client.EventID.WindowOpen)

function OnLuaEvent(eventID, param)
    print("OnLuaEvent:", eventID, param)
end

local EventID = CS.Client.EventID
local dispatcher = CS.Client.EventDispatcher()
local function onWindowOpen(eventID, param)
    print("listener:", eventID, param)
end
dispatcher:AddListener(EventID.WindowOpen, onWindowOpen)
dispatcher:AddLuaListener(EventID.WindowClose)
dispatcher:DispatchEvent(EventID.WindowOpen, "MainWindow")
dispatcher:DispatchEvent(EventID.WindowClose, "MainWindow")
dispatcher:RemoveListener(EventID.WindowOpen, onWindowOpen)
dispatcher:DispatchEvent(EventID.WindowOpen, "not heard")
