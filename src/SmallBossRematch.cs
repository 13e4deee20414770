/// <summary>
/// Asks SmallBoss's yes/no question; on Yes, shows a Freeze line, then calls Battle with the
/// IttleHeroes booster, 20, and the SmallBossRematchWin and SmallBossRematchLose names. On No, it
/// ends.
/// </summary>
public class SmallBossRematch : Conversation 
{
	public override System.Collections.IEnumerator Proceed() {
        Set( "SmallBoss_rematch0", PlayerAction.YesNo, "SmallBoss" );
        yield return null;

        if ( Yes ) {
            Set("SmallBoss_rematchyes0", PlayerAction.Freeze, "SmallBoss" );
            yield return null;

            Battle("SmallBossRematch", EBooster.IttleHeroes, 20, "SmallBossRematchWin", "SmallBossRematchLose");
        } else if ( No ) {
        }
    }
}
