/// <summary>
/// Plays one Cybermaster idle line per visit, choosing a line set from the recorded battle result:
/// set a before any result, set b after a loss and set c after a win. All three sets share the
/// counter Quest["CybermasterIdle"]. Sets a and b cycle through 0 to 3, and set c cycles through 0
/// to 15 with special poses at steps 3, 4, 6, 9 and 15. A result that matches none of the branches
/// shows nothing and leaves the counter unchanged.
/// </summary>
public class CybermasterIdle : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        if(Quest["ResultCybermaster"] == (int)EResult.Unavailable)
        {
            Set("Cybermaster_idlea" + Quest["CybermasterIdle"], PlayerAction.Ok, "Cybermaster");
            yield return null;
            Quest["CybermasterIdle"]++;
            // Wraps at 4, so the key runs from Cybermaster_idlea0 to Cybermaster_idlea3.
            if(Quest["CybermasterIdle"] == 4) Quest["CybermasterIdle"] = 0;
        }
        else if(Quest["ResultCybermaster"] == (int)EResult.Lose)
        {
            Set("Cybermaster_idleb" + Quest["CybermasterIdle"], PlayerAction.Ok, "Cybermaster");
            yield return null;
            Quest["CybermasterIdle"]++;
            if(Quest["CybermasterIdle"] == 4) Quest["CybermasterIdle"] = 0;
        }
        else if(Quest["ResultCybermaster"] == (int)EResult.Win)
        {
            if(Quest["CybermasterIdle"] == 3)
            {
                Set("Cybermaster_idlec" + Quest["CybermasterIdle"], PlayerAction.Ok, "Cybermaster", pose: 21);
                yield return null;
            }
            else if(Quest["CybermasterIdle"] == 4)
            {
                Set("Cybermaster_idlec" + Quest["CybermasterIdle"], PlayerAction.Ok, "Cybermaster", pose: 3);
                yield return null;
            }
            else if(Quest["CybermasterIdle"] == 6)
            {
                Set("Cybermaster_idlec" + Quest["CybermasterIdle"], PlayerAction.Ok, "Cybermaster", pose: 6);
                yield return null;
            }
            else if(Quest["CybermasterIdle"] == 9)
            {
                Set("Cybermaster_idlec" + Quest["CybermasterIdle"], PlayerAction.Ok, "Cybermaster", pose: 2);
                yield return null;
            }
            else if(Quest["CybermasterIdle"] == 15)
            {
                Set("Cybermaster_idlec" + Quest["CybermasterIdle"], PlayerAction.Ok, "Cybermaster", pose: 5);
                yield return null;
            }
            else
            {
                Set("Cybermaster_idlec" + Quest["CybermasterIdle"], PlayerAction.Ok, "Cybermaster");
                yield return null;
            }
            Quest["CybermasterIdle"]++;
            // Set c wraps at 16. Because the counter is shared, switching sets keeps its current
            // value; for example, a counter of 2 left by set b starts set c at Cybermaster_idlec2.
            if(Quest["CybermasterIdle"] == 16) Quest["CybermasterIdle"] = 0;
        }
    }
}
