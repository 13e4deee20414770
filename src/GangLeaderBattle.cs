/// <summary>
/// Plays one frozen GangLeader line, then starts the battle, which routes to GangLeaderWin or
/// GangLeaderLose.
/// </summary>
public class GangLeaderBattle : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("GangLeader_battle0", PlayerAction.Freeze, "GangLeader");
        yield return null;
        Battle("GangLeaderBattle", EBooster.Bizarre, 20, "GangLeaderWin", "GangLeaderLose", 2);
    }
}
