/// <summary>
/// Asks Delinquent's yes/no question; on Yes, shows a Freeze line, then calls Battle with the
/// IttleVillain booster, 20, and the DelinquentRematchWin and DelinquentRematchLose names. On No,
/// it ends.
/// </summary>
public class DelinquentRematch : Conversation 
{
	public override System.Collections.IEnumerator Proceed() {
        Set( "Delinquent_rematch0", PlayerAction.YesNo, "Delinquent" );
        yield return null;

        if ( Yes ) {
            Set("Delinquent_rematchyes0", PlayerAction.Freeze, "Delinquent" );
            yield return null;

            Battle("DelinquentRematch", EBooster.IttleVillain, 20, "DelinquentRematchWin", "DelinquentRematchLose");
        } else if ( No ) {
        }
    }
}
