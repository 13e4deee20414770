/// <summary>
/// Plays three Delinquent lines, pausing at each yield. Only after the last one does it set quest
/// DelinquentRematch to 100.
/// </summary>
public class DelinquentRematchIntro : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "Delinquent_rematchintro0", PlayerAction.Ok, "Delinquent" );
        yield return null;

        Set( "Delinquent_rematchintro1", PlayerAction.Ok, "Delinquent" );
        yield return null;

        Set( "Delinquent_rematchintro2", PlayerAction.Ok, "Delinquent" );
        yield return null;

        Quest["DelinquentRematch"] = 100;
    }
}
