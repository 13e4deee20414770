/// <summary>
/// Shows two EerieTycoon lines, only the first with the extra argument 1, then stores EResult.Win
/// in ResultEerieTycoon.
/// </summary>
public class EerieTycoonRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "EerieTycoon_rematchwin0", PlayerAction.Ok, "EerieTycoon", 1 );
        yield return null;

        Set( "EerieTycoon_rematchwin1", PlayerAction.Ok, "EerieTycoon");
        yield return null;
        
        Quest["ResultEerieTycoon"] = (int)EResult.Win;
    }
}
