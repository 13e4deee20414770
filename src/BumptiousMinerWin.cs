/// <summary>
/// Plays one BumptiousMiner victory line, then records the BumptiousMiner result as Win and saves
/// it.
/// </summary>
public class BumptiousMinerWin : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("BumptiousMiner_win0", PlayerAction.Ok, "BumptiousMiner", 1);
        yield return null;
        Quest["ResultBumptiousMiner"] = (int)EResult.Win;
        Save();
    }
}
