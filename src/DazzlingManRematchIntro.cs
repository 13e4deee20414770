/// <summary>
/// Plays three DazzlingMan lines, pausing at each yield. Only after the last one does it set quest
/// DazzlingManRematch to 100.
/// </summary>
public class DazzlingManRematchIntro : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "DazzlingMan_rematchintro0", PlayerAction.Ok, "DazzlingMan" );
        yield return null;

        Set( "DazzlingMan_rematchintro1", PlayerAction.Ok, "DazzlingMan" );
        yield return null;

        Set( "DazzlingMan_rematchintro2", PlayerAction.Ok, "DazzlingMan" );
        yield return null;

        Quest["DazzlingManRematch"] = 100;
    }
}
