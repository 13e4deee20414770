/// <summary>
/// Asks EvilPuppet's yes/no question; on Yes, shows a Freeze line, then calls Battle with the
/// JamPacked booster, 20, and the EvilPuppetRematchWin and EvilPuppetRematchLose names. On No, it
/// ends.
/// </summary>
public class EvilPuppetRematch : Conversation 
{
	public override System.Collections.IEnumerator Proceed() {
        Set( "EvilPuppet_rematch0", PlayerAction.YesNo, "EvilPuppet" );
        yield return null;

        if ( Yes ) {
            Set("EvilPuppet_rematchyes0", PlayerAction.Freeze, "EvilPuppet" );
            yield return null;

            Battle("EvilPuppetRematch", EBooster.JamPacked, 20, "EvilPuppetRematchWin", "EvilPuppetRematchLose");
        } else if ( No ) {
        }
    }
}
