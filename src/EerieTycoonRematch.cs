/// <summary>
/// Asks EerieTycoon's yes/no question; on Yes, shows a Freeze line, then calls Battle with the
/// HighExplosive booster, 20, and the EerieTycoonRematchWin and EerieTycoonRematchLose names. On
/// No, it ends.
/// </summary>
public class EerieTycoonRematch : Conversation 
{
	public override System.Collections.IEnumerator Proceed() {
        Set( "EerieTycoon_rematch0", PlayerAction.YesNo, "EerieTycoon" );
        yield return null;

        if ( Yes ) {
            Set("EerieTycoon_rematchyes0", PlayerAction.Freeze, "EerieTycoon" );
            yield return null;

            Battle("EerieTycoonRematch", EBooster.HighExplosive, 20, "EerieTycoonRematchWin", "EerieTycoonRematchLose");
        } else if ( No ) {
        }
    }
}
