/// <summary>
/// A single-line win scene.
/// </summary>
public class TheCardKingRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "TheCardKing_rematchwin0", PlayerAction.Ok, "TheCardKing" );
        yield return null;
        
        // 2 records the win.
        Quest["ResultTheCardKing"] = 2;
    }
}
