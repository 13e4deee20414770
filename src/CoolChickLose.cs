/// <summary>
/// After a loss to CoolChick, plays two lines, counts the loss and saves.
/// </summary>
public class CoolChickLose : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("CoolChick_lose0", PlayerAction.Ok, "CoolChick");
        yield return null;
        Set("CoolChick_lose1", PlayerAction.Ok, "CoolChick");
        yield return null;
        // Only an unset result becomes Lose, so a Win recorded earlier is kept after a later
        // defeat.
        if(Quest["ResultCoolChick"] == (int)EResult.Unavailable) Quest["ResultCoolChick"] = (int)EResult.Lose;
        Quest["LossesCoolChick"]++;
        Save();
    }
}
