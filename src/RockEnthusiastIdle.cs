/*
 * Plays one RockEnthusiast conversation chosen from Quest values, tested in order: the
 * first-meeting intro while RockEnthusiastIntro is 0, a one-off scene when Date is 3, a one-off
 * line when RejectedRockEnthusiast is 1, a four-line cycle once Date is 20, and otherwise a
 * sixteen-line cycle. Each Set shows one line, and the yield after it pauses the coroutine until
 * it is resumed; Yes and No are tested after the yield that follows a YesNo line.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RockEnthusiastIdle : Conversation
{
    public override IEnumerator Proceed()
    {
        // initial popup
        if (Conversation.Quest["RockEnthusiastIntro"] == 0)
        {
            Set("RockEnthusiast_intro0", PlayerAction.Ok, "RockEnthusiast", 0);
            yield return null;

            Set("RockEnthusiast_intro1", PlayerAction.YesNo, "RockEnthusiast", 1);
            yield return null;

            // Only the reply line differs between the answers; both paths go on to the same
            // remaining lines.
            if (Yes)
            {
                Set("RockEnthusiast_intro2yes", PlayerAction.Ok, "RockEnthusiast", 1);
                yield return null;
            }
            else if (No)
            {
                Set("RockEnthusiast_intro2no", PlayerAction.Ok, "RockEnthusiast", 0);
                yield return null;
            }

            Set("RockEnthusiast_intro3", PlayerAction.Ok, "Self", 0);
            yield return null;

            Set("RockEnthusiast_intro4", PlayerAction.Ok, "RockEnthusiast", 0);
            yield return null;

            Set("RockEnthusiast_intro5", PlayerAction.Ok, "RockEnthusiast", 1);
            yield return null;

            Set("RockEnthusiast_intro6", PlayerAction.Ok, "RockEnthusiast", 0);
            yield return null;

            // Puts the character in slot 2 with Talk and Battle actions, which start this
            // conversation again or RockEnthusiastBattle.
            Room.Current.Character(2, new Room.Icon(ECharacter.RockEnthusiast
                , EAction.Talk, ()
                 => { Room.Current.Converse("RockEnthusiastIdle"); }
                , EAction.Battle, ()
                => { Room.Current.Converse("RockEnthusiastBattle"); }));

            // Any nonzero intro value keeps later visits out of this branch; Conversation.Save
            // then stores the new values.
            Quest["RockEnthusiastIntro"] = 100;
            Quest["Help_RockEnthusiast"] = 100;
            Conversation.Save();
        }
        else if (Conversation.Quest["Date"] == 3)
        {
            Set("RockEnthusiast_dated0", PlayerAction.Ok, "RockEnthusiast", 0);
            yield return null;

            Set("RockEnthusiast_dated1", PlayerAction.Ok, "RockEnthusiast", 0);
            yield return null;

            Set("RockEnthusiast_dated2", PlayerAction.Ok, "RockEnthusiast", 1);
            yield return null;

            Set("RockEnthusiast_dated3", PlayerAction.Ok, "RockEnthusiast", 1);
            yield return null;

            // Setting Date to 20 makes this scene play once and sends later visits to the
            // four-line cycle below.
            Quest["Date"] = 20;
        }
        else if (Conversation.Quest["RejectedRockEnthusiast"] == 1)
        {
            Set("RockEnthusiast_rejected0", PlayerAction.Ok, "RockEnthusiast", 0);
            yield return null;

            Set("RockEnthusiast_rejected1", PlayerAction.Ok, "RockEnthusiast", 1);
            yield return null;

            // Any value but 1 skips this branch afterwards, so these lines play once.
            Quest["RejectedRockEnthusiast"] = 100;
        }
        else if (Conversation.Quest["Date"] == 20)
        {
            // Increments before choosing the line and wraps at 4: from 3 the counter goes to 4 and
            // back to 0, so the lines run idleb1, idleb2, idleb3, idleb0 and repeat. The counter
            // is shared with the sixteen-line cycle below.
            Quest["RockEnthusiastIdle"]++;
            if(Conversation.Quest["RockEnthusiastIdle"] >= 4)
            {
                Quest["RockEnthusiastIdle"] = 0;
            }
            if (Conversation.Quest["RockEnthusiastIdle"] == 2)
            {
                Set("RockEnthusiast_idleb" + Conversation.Quest["RockEnthusiastIdle"], PlayerAction.Ok, "RockEnthusiast", 0, 100, TextAction.Clear, 53);
            }
            else if(Conversation.Quest["RockEnthusiastIdle"] == 1 || Conversation.Quest["RockEnthusiastIdle"] == 3)
            {
                Set("RockEnthusiast_idleb" + Conversation.Quest["RockEnthusiastIdle"], PlayerAction.Ok, "RockEnthusiast", 1);
            }
            else
            {
                Set("RockEnthusiast_idleb" + Conversation.Quest["RockEnthusiastIdle"], PlayerAction.Ok, "RockEnthusiast", 0);
            }
            yield return null;
        }
        else
        {
            // soundbyte for the voice
            if (Conversation.Quest["RockEnthusiastIdle"] == 0 || Conversation.Quest["RockEnthusiastIdle"] == 2 || Conversation.Quest["RockEnthusiastIdle"] == 7 || Conversation.Quest["RockEnthusiastIdle"] == 11 || Conversation.Quest["RockEnthusiastIdle"] == 14 || Conversation.Quest["RockEnthusiastIdle"] == 15)
            {
                Set("RockEnthusiast_idlea" + Conversation.Quest["RockEnthusiastIdle"], PlayerAction.Ok, "RockEnthusiast", 1);
            }
            else
            {
                Set("RockEnthusiast_idlea" + Conversation.Quest["RockEnthusiastIdle"], PlayerAction.Ok, "RockEnthusiast", 0);
            }
            yield return null;
            // The line for the current counter is shown first, then the counter advances and wraps
            // 16 to 0, so idlea0 to idlea15 play in turn across visits.
            Quest["RockEnthusiastIdle"]++;
            if (Conversation.Quest["RockEnthusiastIdle"] == 16)
            {
                Quest["RockEnthusiastIdle"] = 0;
            }
        }
    }
}
