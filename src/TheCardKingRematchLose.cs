/// <summary>
/// Shows one TheCardKing line and changes no quest state.
/// </summary>
public class TheCardKingRematchLose : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "TheCardKing_rematchlose0", PlayerAction.Ok, "TheCardKing");
        yield return null;
    }
}
