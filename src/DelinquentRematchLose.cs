/// <summary>
/// Shows one Delinquent line, then stores EResult.Lose in ResultDelinquent, unlike the other
/// rematch Lose conversations.
/// </summary>
public class DelinquentRematchLose : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "Delinquent_rematchlose0", PlayerAction.Ok, "Delinquent");
        yield return null;

        Quest["ResultDelinquent"] = (int)EResult.Lose;
    }
}
