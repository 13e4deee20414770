/// <summary>
/// Shows two SmallBoss lines, both with the extra argument 1, then stores EResult.Win in
/// ResultSmallBoss.
/// </summary>
public class SmallBossRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "SmallBoss_rematchwin0", PlayerAction.Ok, "SmallBoss", 1 );
        yield return null;

        Set( "SmallBoss_rematchwin1", PlayerAction.Ok, "SmallBoss", 1 );
        yield return null;
        
        Quest["ResultSmallBoss"] = (int)EResult.Win;
    }
}
