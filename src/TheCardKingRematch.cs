/// <summary>
/// Asks TheCardKing's yes/no question; on Yes, shows a Freeze line, then calls Battle with null
/// instead of a booster and 30 instead of the usual 20. On No, it ends.
/// </summary>
public class TheCardKingRematch : Conversation 
{
	public override System.Collections.IEnumerator Proceed() {
        Set( "TheCardKing_rematch0", PlayerAction.YesNo, "TheCardKing" );
        yield return null;

        if ( Yes ) {
            Set("TheCardKing_rematchyes0", PlayerAction.Freeze, "TheCardKing" );
            yield return null;

            Battle("TheCardKingRematch", null, 30, "TheCardKingRematchWin", "TheCardKingRematchLose");
        } else if ( No ) {
        }
    }
}
