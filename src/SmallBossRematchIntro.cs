/// <summary>
/// Plays two SmallBoss lines, pausing at each yield. Only after the second does it set quest
/// SmallBossRematch to 100.
/// </summary>
public class SmallBossRematchIntro : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "SmallBoss_rematchintro0", PlayerAction.Ok, "SmallBoss" );
        yield return null;

        Set( "SmallBoss_rematchintro1", PlayerAction.Ok, "SmallBoss" );
        yield return null;

        Quest["SmallBossRematch"] = 100;
    }
}
