/// <summary>
/// Plays three TheCardKing lines, pausing at each yield. Only after the last one does it set quest
/// TheCardKingRematch to 100.
/// </summary>
public class TheCardKingRematchIntro : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "TheCardKing_rematchintro0", PlayerAction.Ok, "TheCardKing" );
        yield return null;

        Set( "TheCardKing_rematchintro1", PlayerAction.Ok, "TheCardKing" );
        yield return null;

        Set( "TheCardKing_rematchintro2", PlayerAction.Ok, "TheCardKing" );
        yield return null;

        Quest["TheCardKingRematch"] = 100;
    }
}
