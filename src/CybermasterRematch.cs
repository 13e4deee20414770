/// <summary>
/// Asks Cybermaster's yes/no question; on Yes, shows a Freeze line, then calls Battle with the
/// Martian booster, 20, and the CybermasterRematchWin and CybermasterRematchLose names. On No, the
/// conversation ends.
/// </summary>
public class CybermasterRematch : Conversation 
{
	public override System.Collections.IEnumerator Proceed() {
        Set( "Cybermaster_rematch0", PlayerAction.YesNo, "Cybermaster" );
        yield return null;

        if ( Yes ) {
            Set("Cybermaster_rematchyes0", PlayerAction.Freeze, "Cybermaster" );
            yield return null;

            Battle("CybermasterRematch", EBooster.Martian, 20, "CybermasterRematchWin", "CybermasterRematchLose");
        } else if ( No ) {
        }
    }
}
