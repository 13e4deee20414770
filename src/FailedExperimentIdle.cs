/*
 * Plays one FailedExperiment idle line per visit, stepping Quest["FailedExperimentIdle"] through 0
 * to 15 and wrapping it at 16.
 */
using UnityEngine.UI;

public class FailedExperimentIdle : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("FailedExperiment_idle" + Quest["FailedExperimentIdle"], PlayerAction.Ok, "FailedExperiment");
        yield return null;
        Quest["FailedExperimentIdle"]++;
        if(Quest["FailedExperimentIdle"] == 16) Quest["FailedExperimentIdle"] = 0;
    }
}
