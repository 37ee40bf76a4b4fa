-- The entry script. GameMain.DoStart has LuaScriptMgr.OnBundleLoaded run it, then calls LuaEntry.
local function log(...)
	print(...)
	io.stdout:flush()
end

function LuaEntry(uiRoot, uiCamera, mainCamera, dropItemParent)
	log("Main.lua LuaEntry:", tostring(uiRoot), tostring(uiCamera), tostring(mainCamera), tostring(dropItemParent))
end

-- LuaScriptMgr.SendEventToLua(code, ...): -1000/-1001 message box buttons, -30/-31 touches on the map, ...
function LuaEvent(code, ...)
	local args = {}
	for i = 1, select("#", ...) do args[i] = tostring((select(i, ...))) end
	log("Main.lua LuaEvent:", code, table.concat(args, ", "))
end
