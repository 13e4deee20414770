/// <summary>
/// Finishes the house on wheels sequence by playing FieryWoman, Self and MysteriousElf lines. One
/// of two closing pairs follows, depending on whether LegendaryScienceLab is already 100. It then
/// marks the house as 100 and visited, updates the room characters and saves.
/// </summary>
public class FieryWomanWin2 : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("FieryWoman_win10", PlayerAction.Ok, "Self");
        yield return null;
        Set("FieryWoman_win11", PlayerAction.Ok, "FieryWoman");
        yield return null;
        Set("FieryWoman_win12", PlayerAction.Ok, "FieryWoman");
        yield return null;
        Set("FieryWoman_win13", PlayerAction.Ok, "FieryWoman");
        yield return null;
        Set("FieryWoman_win14", PlayerAction.Ok, "Self");
        yield return null;
        Set("FieryWoman_win15", PlayerAction.Ok, "MysteriousElf");
        yield return null;
        Set("FieryWoman_win16", PlayerAction.Ok, "MysteriousElf", 1);
        yield return null;
        if(Quest["LegendaryScienceLab"] == 100)
        {
            Set("FieryWoman_win17b", PlayerAction.Ok, "Self");
            yield return null;
            Set("FieryWoman_win18b", PlayerAction.Ok, "Self");
            yield return null;
        }
        else
        {
            Set("FieryWoman_win17a", PlayerAction.Ok, "Self");
            yield return null;
            Set("FieryWoman_win18a", PlayerAction.Ok, "Self");
            yield return null;
        }
        Quest["LegendaryHouseOnWheels"] = 100;
        Quest["VisitedHouseOnWheels"] = 100;
        // LegendaryHouseOnWheels is already 100 here, so only the lab is tested, as in
        // CybermasterWin2; whichever of the two finishes second resets VisitedSkatePark to 0.
        if(Quest["LegendaryHouseOnWheels"] == 100 && Quest["LegendaryScienceLab"] == 100)
        {
            Quest["VisitedSkatePark"] = 0;
        }
        Room.Current.Character(0, new Room.Icon(ECharacter.FieryWoman, EAction.Talk, () => Room.Current.Converse("FieryWomanIdle")));
        // Slot 1 is given null instead of an icon, while slot 0 gets a talk-only FieryWoman.
        Room.Current.Character(1, null);
        Save();
    }
}
