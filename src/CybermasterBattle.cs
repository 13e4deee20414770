/*
 * Opens the Cybermaster fight with a first-time line while no result is recorded and a rematch
 * line otherwise. It then starts the battle, which routes to CybermasterWin or CybermasterLose.
 */
using UnityEngine;

public class CybermasterBattle : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        if(Quest["ResultCybermaster"] == (int)EResult.Unavailable)
        {
            Set("Cybermaster_battlefirst0", PlayerAction.Freeze, "Cybermaster");
        }
        else
        {
            Set("Cybermaster_battlesecond0", PlayerAction.Freeze, "Cybermaster");
        }
        // One shared yield serves both branches, so either line is shown before the battle starts.
        yield return null;
        Battle("CybermasterBattle", EBooster.Bizarre, 140, "CybermasterWin", "CybermasterLose", 3);
    }
}
