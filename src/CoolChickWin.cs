/// <summary>
/// After beating CoolChick, plays the first-win pair of lines, or the repeat-win pair if a win is
/// already recorded, then records Win and saves.
/// </summary>
public class CoolChickWin : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        // The stored result is read here before it is overwritten below; swapping the order would
        // always select the repeat-win lines.
        if(Quest["ResultCoolChick"] == (int)EResult.Win)
        {
            Set("CoolChick_win2", PlayerAction.Ok, "CoolChick", pose: 1);
            yield return null;
            Set("CoolChick_win3", PlayerAction.Ok, "CoolChick");
            yield return null;
        }
        else
        {
            Set("CoolChick_win0", PlayerAction.Ok, "CoolChick", pose: 1);
            yield return null;
            Set("CoolChick_win1", PlayerAction.Ok, "CoolChick");
            yield return null;
        }
        Quest["ResultCoolChick"] = (int)EResult.Win;
        Save();
    }
}
