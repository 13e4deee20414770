/// <summary>
/// Shows two DazzlingMan lines, only the first with the extra argument 1, then stores EResult.Win
/// in ResultDazzlingMan.
/// </summary>
public class DazzlingManRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "DazzlingMan_rematchwin0", PlayerAction.Ok, "DazzlingMan", 1 );
        yield return null;

        Set( "DazzlingMan_rematchwin1", PlayerAction.Ok, "DazzlingMan"  );
        yield return null;
        
        Quest["ResultDazzlingMan"] = (int)EResult.Win;
    }
}
