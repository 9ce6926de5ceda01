-- The game's Lua entry, in its plainest working form: the globals the C# side calls without a check.
function Main()
end

function OnUpdate()
end
