/// <summary>
/// Shows one Cybermaster line and changes no quest state.
/// </summary>
public class CybermasterRematchLose : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "Cybermaster_rematchlose0", PlayerAction.Ok, "Cybermaster");
        yield return null;
    }
}
