-- The start test's game: records each call of the C# side.
local record = require "Record"
local updates = 0

function Main() record("Main") end
function OnUpdate() updates = updates + 1; Util.PrefsSetInt("updates", updates) end
function OnApplicationPause(paused) record("pause:" .. tostring(paused)) end
function OnShutdown() record("shutdown") end
function OnTouchDown(pos, screenPos) record(string.format("down:%g,%g>%g,%g", screenPos.x, screenPos.y, pos.x, pos.y)) end
function OnTouchUp(pos, screenPos) record("up") end
