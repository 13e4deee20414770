/// <summary>
/// Shows two Cybermaster lines with the extra argument 1, then stores EResult.Win as an int in
/// ResultCybermaster.
/// </summary>
public class CybermasterRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "Cybermaster_rematchwin0", PlayerAction.Ok, "Cybermaster", 1 );
        yield return null;

        Set( "Cybermaster_rematchwin1", PlayerAction.Ok, "Cybermaster", 1 );
        yield return null;
        
        Quest["ResultCybermaster"] = (int)EResult.Win;
    }
}
