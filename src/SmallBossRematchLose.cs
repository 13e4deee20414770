/// <summary>
/// Shows one SmallBoss line and changes no quest state.
/// </summary>
public class SmallBossRematchLose : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "SmallBoss_rematchlose0", PlayerAction.Ok, "SmallBoss");
        yield return null;
    }
}
