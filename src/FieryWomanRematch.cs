/// <summary>
/// Asks FieryWoman's yes/no question; on Yes, shows a Freeze line, then calls Battle with the
/// FateOfTheEarth booster, 20, and the FieryWomanRematchWin and FieryWomanRematchLose names. On No,
/// it ends.
/// </summary>
public class FieryWomanRematch : Conversation 
{
	public override System.Collections.IEnumerator Proceed() {
        Set( "FieryWoman_rematch0", PlayerAction.YesNo, "FieryWoman" );
        yield return null;

        if ( Yes ) {
            Set("FieryWoman_rematchyes0", PlayerAction.Freeze, "FieryWoman" );
            yield return null;

            Battle("FieryWomanRematch", EBooster.FateOfTheEarth, 20, "FieryWomanRematchWin", "FieryWomanRematchLose");
        } else if ( No ) {
        }
    }
}
