/// <summary>
/// Shows two TheBiggestFan lines, only the first with the extra argument 1, then stores EResult.Win
/// in ResultTheBiggestFan.
/// </summary>
public class TheBiggestFanRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "TheBiggestFan_rematchwin0", PlayerAction.Ok, "TheBiggestFan", 1 );
        yield return null;

        Set( "TheBiggestFan_rematchwin1", PlayerAction.Ok, "TheBiggestFan");
        yield return null;
        
        Quest["ResultTheBiggestFan"] = (int)EResult.Win;
    }
}
