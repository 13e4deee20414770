/// <summary>
/// After a loss to FieryWoman, plays one line, sets the result to Lose, counts the loss and saves.
/// </summary>
public class FieryWomanLose : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("FieryWoman_lose0", PlayerAction.Ok, "FieryWoman");
        yield return null;
        Quest["ResultFieryWoman"] = (int)EResult.Lose;
        Quest["LossesFieryWoman"]++;
        Save();
    }
}
