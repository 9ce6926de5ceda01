-- Keeps the calls the game makes in PlayerPrefs "start" (through the Util proxy), so they outlive the Lua VM.
local calls = {}
return function(call)
    calls[#calls + 1] = call
    Util.PrefsSetString("start", table.concat(calls, " "))
end
