/// <summary>
/// Shows three EvilPuppet lines, one after another, each waiting at its yield. It writes no quest
/// value, so the loss leaves no result stored.
/// </summary>
public class EvilPuppetRematchLose : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "EvilPuppet_rematchlose0", PlayerAction.Ok, "EvilPuppet" );
        yield return null;

        Set( "EvilPuppet_rematchlose1", PlayerAction.Ok, "EvilPuppet");
        yield return null;

        Set( "EvilPuppet_rematchlose2", PlayerAction.Ok, "EvilPuppet" );
        yield return null;
    }
}
