/// <summary>
/// Shows two DazzlingMan lines, one after the other. It writes no quest value, so the loss is not
/// recorded.
/// </summary>
public class DazzlingManRematchLose : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "DazzlingMan_rematchlose0", PlayerAction.Ok, "DazzlingMan" );
        yield return null;

        Set( "DazzlingMan_rematchlose1", PlayerAction.Ok, "DazzlingMan");
        yield return null;
    }
}
