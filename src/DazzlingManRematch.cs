/// <summary>
/// Asks DazzlingMan's yes/no question; on Yes, shows a Freeze line, then calls Battle with the
/// HealthyWeapon booster, 20, and the DazzlingManRematchWin and DazzlingManRematchLose names. On
/// No, it ends.
/// </summary>
public class DazzlingManRematch : Conversation
{
    public override System.Collections.IEnumerator Proceed() {
        Set( "DazzlingMan_rematch0", PlayerAction.YesNo, "DazzlingMan" );
        yield return null;

        if ( Yes ) {
            Set("DazzlingMan_rematchyes0", PlayerAction.Freeze, "DazzlingMan");
            yield return null;

            Battle( "DazzlingManRematch", EBooster.HealthyWeapon, 20, "DazzlingManRematchWin", "DazzlingManRematchLose" );
        } else if (No) {
        }
    }
}
