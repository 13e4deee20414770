/// <summary>
/// Shows three lines with the extra argument 1: two by Delinquent, then one by Stoneface. After the
/// third it stores EResult.Win in ResultDelinquent.
/// </summary>
public class DelinquentRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "Delinquent_rematchwin0", PlayerAction.Ok, "Delinquent", 1 ); 
        yield return null;

        Set( "Delinquent_rematchwin1", PlayerAction.Ok, "Delinquent", 1 );
        yield return null;

        Set( "Delinquent_rematchwin2", PlayerAction.Ok, "Stoneface", 1 );
        yield return null;

        Quest["ResultDelinquent"] = (int)EResult.Win;
    }
}
