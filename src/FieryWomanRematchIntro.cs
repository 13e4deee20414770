/// <summary>
/// Plays two FieryWoman lines, pausing at each yield. Only after the second does it set quest
/// FieryWomanRematch to 100.
/// </summary>
public class FieryWomanRematchIntro : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "FieryWoman_rematchintro0", PlayerAction.Ok, "FieryWoman" );
        yield return null;

        Set( "FieryWoman_rematchintro1", PlayerAction.Ok, "FieryWoman" );
        yield return null;

        Quest["FieryWomanRematch"] = 100;
    }
}
