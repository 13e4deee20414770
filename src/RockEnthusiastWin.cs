/*
 * Plays the RockEnthusiast win scene and records Win as the RockEnthusiast result. If
 * MultifariousMammal has not also been won, two further lines play. If it has and Date is still 0,
 * a long group scene ends in one or two YesNo choices that set Date and the rejection flags. Save
 * runs at the end on every path.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RockEnthusiastWin : Conversation
{
    public override IEnumerator Proceed()
    {
        Set("RockEnthusiast_win0", PlayerAction.Ok, "RockEnthusiast", 1);
        yield return null;

        Quest["ResultRockEnthusiast"] = (int)EResult.Win;

        if (Conversation.Quest["ResultMultifariousMammal"] != (int)EResult.Win)
        {
            Set("RockEnthusiast_win1", PlayerAction.Ok, "RockEnthusiast2", 0);
            yield return null;

            Set("RockEnthusiast_win2", PlayerAction.Ok, "RockEnthusiast", 1);
            yield return null;
        }
        else
        {
            // ResultRockEnthusiast was set to Win above and ResultMultifariousMammal is Win in
            // this branch, so only Date == 0 decides whether the scene plays; any other Date goes
            // straight to Save.
            if (Conversation.Quest["ResultRockEnthusiast"] == (int)EResult.Win && Conversation.Quest["ResultMultifariousMammal"] == (int)EResult.Win && Conversation.Quest["Date"] == 0)
            {
                // Fifteen Ok lines across several speakers, each waiting for its resume before the
                // next is set.
                Set("Date_dramaa0", PlayerAction.Ok, "RockEnthusiast2", 1);
                yield return null;
                Set("Date_dramaa1", PlayerAction.Ok, "RockEnthusiast", 1);
                yield return null;
                Set("Date_dramaa2", PlayerAction.Ok, "RockEnthusiast", 0);
                yield return null;
                Set("Date_dramaa3", PlayerAction.Ok, "RockEnthusiast", 1);
                yield return null;
                Set("Date_dramaa4", PlayerAction.Ok, "MultifariousMammal", 1);
                yield return null;
                Set("Date_dramaa5", PlayerAction.Ok, "RockEnthusiast2", 0);
                yield return null;
                Set("Date_dramaa6", PlayerAction.Ok, "Self", 0);
                yield return null;
                Set("Date_dramaa7", PlayerAction.Ok, "ImpatientDealer", 1);
                yield return null;
                Set("Date_dramaa8", PlayerAction.Ok, "SecurityGuard", 0);
                yield return null;
                Set("Date_dramaa9", PlayerAction.Ok, "MultifariousMammal", 0);
                yield return null;
                Set("Date_dramaa10", PlayerAction.Ok, "RockEnthusiast", 0);
                yield return null;
                Set("Date_dramaa11", PlayerAction.Ok, "MultifariousMammal", 0);
                yield return null;
                Set("Date_dramaa12", PlayerAction.Ok, "RockEnthusiast2", 0);
                yield return null;
                Set("Date_dramaa13", PlayerAction.Ok, "MultifariousMammal", 1);
                yield return null;
                Set("Date_dramaa14", PlayerAction.Ok, "RockEnthusiast", 0);
                yield return null;
                // Yes here sets Date to 2 and marks MultifariousMammal rejected; No leads to a
                // second choice asked by MultifariousMammal.
                Set("Date_dramac1", PlayerAction.YesNo, "RockEnthusiast", 1);
                yield return null;
                if (Yes)
                {
                    Set("Date_dramac6", PlayerAction.Ok, "RockEnthusiast", 1);
                    yield return null;
                    Set("Date_dramac5", PlayerAction.Ok, "MultifariousMammal", 1);
                    yield return null;
                    Set("Date_dramac8", PlayerAction.Ok, "RockEnthusiast", 0);
                    yield return null;
                    Set("Date_dramac9", PlayerAction.Ok, "RockEnthusiast", 1);
                    yield return null;
                    Conversation.Quest["Date"] = 2;
                    Conversation.Quest["RejectedMultifariousMammal"] = 1;
                }
                if (No)
                {
                    Set("Date_dramac4", PlayerAction.Ok, "RockEnthusiast2", 1);
                    yield return null;
                    // Yes sets Date to 4 and marks RockEnthusiast rejected; No sets Date to 1 and
                    // marks both rejected.
                    Set("Date_dramac2", PlayerAction.YesNo, "MultifariousMammal", 0);
                    yield return null;
                    if (Yes)
                    {
                        Set("Date_dramac7", PlayerAction.Ok ,"MultifariousMammal", 1);
                        yield return null;
                        Set("Date_dramac8", PlayerAction.Ok, "MultifariousMammal", 1);
                        yield return null;
                        Set("Date_dramac9", PlayerAction.Ok, "MultifariousMammal", 0);
                        yield return null;
                        Conversation.Quest["Date"] = 4;
                        // A RejectedRockEnthusiast of 1 is the value RockEnthusiastIdle tests for
                        // its one-off rejection lines.
                        Conversation.Quest["RejectedRockEnthusiast"] = 1;
                    }
                    if (No)
                    {
                        Set("Date_dramac5", PlayerAction.Ok, "MultifariousMammal", 1);
                        yield return null;
                        Set("Date_dramac12", PlayerAction.Ok, "RockEnthusiast", 0);
                        yield return null;
                        Set("Date_dramac13", PlayerAction.Ok, "MultifariousMammal", 1);
                        yield return null;
                        Set("Date_dramac14", PlayerAction.Ok, "RockEnthusiast", 0);
                        yield return null;
                        // Date ends as 1, 2 or 4 depending on the choices; none of these equals
                        // the 3 or 20 that RockEnthusiastIdle branches on.
                        Conversation.Quest["Date"] = 1;
                        Conversation.Quest["RejectedRockEnthusiast"] = 1;
                        Conversation.Quest["RejectedMultifariousMammal"] = 1;
                    }
                }
            }
        }
        // Runs on every path, so the Win result is stored even when the group scene is skipped.
        Save();
    }
}
