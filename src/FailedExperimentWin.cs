/*
 * After beating FailedExperiment, plays its line and four Scientist lines, records Win and sets
 * Quest["LegendaryScienceLab"] to 4. It then sets up room slots 1 and 2 and saves.
 */
using UnityEngine;

public class FailedExperimentWin : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("FailedExperiment_win0", PlayerAction.Ok, "FailedExperiment", 1);
        yield return null;
        Set("FailedExperiment_win1", PlayerAction.Ok, "Scientist", 1);
        yield return null;
        Set("FailedExperiment_win2", PlayerAction.Ok, "Scientist", 1);
        yield return null;
        Set("FailedExperiment_win3", PlayerAction.Ok, "Scientist");
        yield return null;
        Set("FailedExperiment_win4", PlayerAction.Ok, "Scientist");
        yield return null;
        Quest["ResultFailedExperiment"] = (int)EResult.Win;
        Quest["LegendaryScienceLab"] = 4;
        Room.Current.Character(1, new Room.Icon(ECharacter.FailedExperiment, EAction.Talk, () => Room.Current.Converse("FailedExperimentIdle")));
        // Each Room.Icon pairs an action with the conversation it opens: Scientist gets Talk and
        // Battle, while FailedExperiment in slot 1 gets only Talk.
        Room.Current.Character(2, new Room.Icon(ECharacter.Scientist, EAction.Talk, () => Room.Current.Converse("ScientistIdle"),
            EAction.Battle, () => Room.Current.Converse("ScientistBattle")));
        Save();
    }
}
