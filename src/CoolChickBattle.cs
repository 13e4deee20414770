/// <summary>
/// Asks CoolChick's challenge as a yes/no question. A yes plays one frozen line and starts
/// CoolChickBattle, which routes to CoolChickWin or CoolChickLose. A no plays a single refusal line
/// and starts nothing.
/// </summary>
public class CoolChickBattle : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("CoolChick_battle0", PlayerAction.YesNo, "CoolChick");
        yield return null;
        if(Yes)
        {
            Set("CoolChick_battleyes0", PlayerAction.Freeze, "CoolChick");
            yield return null;
            Battle("CoolChickBattle", default, 40, "CoolChickWin", "CoolChickLose", 3);
        }
        else
        {
            Set("CoolChick_battleno0", PlayerAction.Ok, "CoolChick");
            yield return null;
        }
    }
}
