/*
 * After a loss to FailedExperiment, plays four lines that alternate between FailedExperiment and
 * Scientist. It then overwrites the result with Lose, counts the loss and saves.
 */
using UnityEngine;

public class FailedExperimentLose : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("FailedExperiment_lose0", PlayerAction.Ok, "FailedExperiment");
        yield return null;
        Set("FailedExperiment_lose1", PlayerAction.Ok, "Scientist", 1);
        yield return null;
        Set("FailedExperiment_lose2", PlayerAction.Ok , "FailedExperiment");
        yield return null;
        Set("FailedExperiment_lose3", PlayerAction.Ok, "Scientist");
        yield return null;
        Quest["ResultFailedExperiment"] = (int)EResult.Lose;
        Quest["LossesFailedExperiment"]++;
        Save();
    }
}
