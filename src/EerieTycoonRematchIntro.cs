/// <summary>
/// Plays three EerieTycoon lines, pausing at each yield. Only after the last one does it set quest
/// EerieTycoonRematch to 100.
/// </summary>
public class EerieTycoonRematchIntro : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "EerieTycoon_rematchintro0", PlayerAction.Ok, "EerieTycoon" );
        yield return null;

        Set( "EerieTycoon_rematchintro1", PlayerAction.Ok, "EerieTycoon" );
        yield return null;

        Set( "EerieTycoon_rematchintro2", PlayerAction.Ok, "EerieTycoon" );
        yield return null;

        Quest["EerieTycoonRematch"] = 100;
    }
}
