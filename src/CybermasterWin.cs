/*
 * After the first Cybermaster victory, plays two lines, sets Quest["LegendaryScienceLab"] to 7 and
 * the result to Win, saves, then calls Legendary(5).
 */
using UnityEngine.UI;
using UnityEngine;

public class CybermasterWin : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("Cybermaster_win0", PlayerAction.Ok, "Cybermaster", 1);
        yield return null;
        Set("Cybermaster_win1", PlayerAction.Freeze, "Cybermaster", 1);
        yield return null;
        Quest["LegendaryScienceLab"] = 7;
        Quest["ResultCybermaster"] = (int)EResult.Win;
        Save();
        Legendary(5);
    }
}
