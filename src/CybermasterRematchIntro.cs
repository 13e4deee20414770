/// <summary>
/// Plays three Cybermaster lines, pausing at each yield. Only after the last one does it set quest
/// CybermasterRematch to 100.
/// </summary>
public class CybermasterRematchIntro : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "Cybermaster_rematchintro0", PlayerAction.Ok, "Cybermaster" );
        yield return null;

        Set( "Cybermaster_rematchintro1", PlayerAction.Ok, "Cybermaster" );
        yield return null;

        Set( "Cybermaster_rematchintro2", PlayerAction.Ok, "Cybermaster" );
        yield return null;

        Quest["CybermasterRematch"] = 100;
    }
}
