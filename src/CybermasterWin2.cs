/*
 * Finishes the science lab sequence by playing the Cybermaster and MysteriousScientist lines. One
 * of two closing pairs follows, depending on whether LegendaryHouseOnWheels is already 100. It
 * then marks the lab as 100 and visited, makes Cybermaster a talk-only character in slot 0, and
 * saves.
 */
using UnityEngine.UI;
using UnityEngine;

public class CybermasterWin2 : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("Cybermaster_win10", PlayerAction.Ok, "Cybermaster");
        yield return null;
        Set("Cybermaster_win11", PlayerAction.Ok, "Cybermaster");
        yield return null;
        Set("Cybermaster_win12", PlayerAction.Ok, "MysteriousScientist");
        yield return null;
        Set("Cybermaster_win13", PlayerAction.Ok, "MysteriousScientist", 1);
        yield return null;
        if(Quest["LegendaryHouseOnWheels"] == 100)
        {
            Set("Cybermaster_win14b", PlayerAction.Ok, "Self");
            yield return null;
            Set("Cybermaster_win15b", PlayerAction.Ok, "Self");
            yield return null;
        }
        else
        {
            Set("Cybermaster_win14a", PlayerAction.Ok, "Self");
            yield return null;
            Set("Cybermaster_win15a", PlayerAction.Ok, "Self");
            yield return null;
        }
        Quest["LegendaryScienceLab"] = 100;
        Quest["VisitedScienceLab"] = 100;
        // LegendaryScienceLab was just set to 100, so only the house on wheels is tested.
        // Whichever of this conversation and FieryWomanWin2 runs second resets VisitedSkatePark to
        // 0.
        if(Quest["LegendaryHouseOnWheels"] == 100 && Quest["LegendaryScienceLab"] == 100)
        {
            Quest["VisitedSkatePark"] = 0;
        }
        Room.Current.Character(0, new Room.Icon(ECharacter.Cybermaster, EAction.Talk, () => Room.Current.Converse("CybermasterIdle")));
        Save();
    }
}
