-- The bindings test's game: reaches the scene objects' controllers and the collections the game's calls hand out.
function Main()
    local analytics = GameObject.Find("Analytics"):GetComponent("Umengcontroller")
    analytics:Event("level_start")
    analytics:Event("level_end", "win")

    local tracks = Util.GetRootTracks(GameObject.Find("Intro"):GetComponent("PlayableDirector"))
    local names = {}
    for i = 0, tracks.Count - 1 do names[#names + 1] = tostring(tracks:get_Item(i)) end

    local uis = List_string.New()
    uis:Add("Hud")
    UIManager.LoadUIList(uis, "UI")

    local user = GameUserData.New()
    user:set_data("coins", "5")
    local copy = Dictionary_string_string.New()
    user:copyTo(copy)
    copy:set_Item("level", "2")

    Util.PrefsSetString("reach", table.concat(names, ",") .. "|" .. uis.Count .. uis:get_Item(0) .. "|" ..
        copy.Count .. copy:get_Item("coins") .. tostring(copy:ContainsKey("level")) .. user.dataDic:get_Item("coins"))
end

function OnUpdate() end
