/*
 * Opens the FailedExperiment fight with a first-time line while no result is recorded and a
 * rematch line otherwise. It then starts the battle with EBooster.HighExplosive, routing to
 * FailedExperimentWin or FailedExperimentLose.
 */
using UnityEngine;

public class FailedExperimentBattle : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        if(Quest["ResultFailedExperiment"] == (int)EResult.Unavailable)
        {
            Set("FailedExperiment_battlefirst0", PlayerAction.Freeze, "FailedExperiment");
            yield return null;
        }
        else
        {
            Set("FailedExperiment_battlesecond0", PlayerAction.Freeze, "FailedExperiment");
            yield return null;
        }
        Battle("FailedExperimentBattle", EBooster.HighExplosive, 15, "FailedExperimentWin", "FailedExperimentLose", 2);
    }
}
