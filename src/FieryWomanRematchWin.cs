/// <summary>
/// Shows three lines: FieryWoman with 1, then Self, then FieryWoman with 1 again. After the third
/// it stores EResult.Win in ResultFieryWoman.
/// </summary>
public class FieryWomanRematchWin : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "FieryWoman_rematchwin0", PlayerAction.Ok, "FieryWoman", 1 );
        yield return null;

        Set( "FieryWoman_rematchwin1", PlayerAction.Ok, "Self" );
        yield return null;

        Set( "FieryWoman_rematchwin2", PlayerAction.Ok, "FieryWoman", 1 );
        yield return null;
        
        Quest["ResultFieryWoman"] = (int)EResult.Win;
    }
}
