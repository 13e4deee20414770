/// <summary>
/// Asks TheBiggestFan's yes/no question; on Yes, shows a Freeze line, then calls Battle with the
/// Bizarre booster, 20, and the TheBiggestFanRematchWin and TheBiggestFanRematchLose names. On No,
/// the conversation ends.
/// </summary>
public class TheBiggestFanRematch : Conversation 
{
	public override System.Collections.IEnumerator Proceed() {
        Set( "TheBiggestFan_rematch0", PlayerAction.YesNo, "TheBiggestFan" );
        yield return null;

        if ( Yes ) {
            Set("TheBiggestFan_rematchyes0", PlayerAction.Freeze, "TheBiggestFan" );
            yield return null;

            Battle("TheBiggestFanRematch", EBooster.Bizarre, 20, "TheBiggestFanRematchWin", "TheBiggestFanRematchLose");
        } else if ( No ) {
        }
    }
}
