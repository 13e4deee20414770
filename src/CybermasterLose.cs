/// <summary>
/// After a loss to Cybermaster, plays two lines, overwrites the result with Lose whatever it held,
/// counts the loss and saves.
/// </summary>
public class CybermasterLose : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("Cybermaster_lose0", PlayerAction.Ok, "Cybermaster");
        yield return null;
        Set("Cybermaster_lose1", PlayerAction.Ok, "Cybermaster");
        yield return null;
        Quest["ResultCybermaster"] = (int)EResult.Lose;
        Quest["LossesCybermaster"]++;
        Save();
    }
}
