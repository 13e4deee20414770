/// <summary>
/// Shows a single TheCardKing line without the extra argument, then stores EResult.Win in
/// ResultTheCardKing.
/// </summary>
public class TheCardKingRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "TheCardKing_rematchwin0", PlayerAction.Ok, "TheCardKing" );
        yield return null;
        
        Quest["ResultTheCardKing"] = (int)EResult.Win;
    }
}
