/// <summary>
/// Shows three lines: EvilPuppet with the extra argument 1, then FreezingGhost, then EvilPuppet
/// again. After the last one it stores EResult.Win in ResultEvilPuppet.
/// </summary>
public class EvilPuppetRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "EvilPuppet_rematchwin0", PlayerAction.Ok, "EvilPuppet", 1 );
        yield return null;

        Set( "EvilPuppet_rematchwin1", PlayerAction.Ok, "FreezingGhost" );
        yield return null;

        Set( "EvilPuppet_rematchwin2", PlayerAction.Ok, "EvilPuppet" );
        yield return null;
        
        Quest["ResultEvilPuppet"] = (int)EResult.Win;
    }
}
