/*
 * Plays one losing line, then records Lose as the RockEnthusiast result, increments the loss count
 * and saves the Quest values.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RockEnthusiastLose : Conversation
{
    public override IEnumerator Proceed()
    {
        Set("RockEnthusiast_lose0", PlayerAction.Ok, "RockEnthusiast", 1);
        yield return null;

        Quest["ResultRockEnthusiast"] = (int)EResult.Lose;
        Quest["LossesRockEnthusiast"]++;
        Conversation.Save();
    }
}
