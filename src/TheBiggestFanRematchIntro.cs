/// <summary>
/// Plays three TheBiggestFan lines, pausing at each yield. Only after the last one does it set
/// quest TheBiggestFanRematch to 100.
/// </summary>
public class TheBiggestFanRematchIntro : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "TheBiggestFan_rematchintro0", PlayerAction.Ok, "TheBiggestFan" );
        yield return null;

        Set( "TheBiggestFan_rematchintro1", PlayerAction.Ok, "TheBiggestFan" );
        yield return null;

        Set( "TheBiggestFan_rematchintro2", PlayerAction.Ok, "TheBiggestFan" );
        yield return null;

        Quest["TheBiggestFanRematch"] = 100;
    }
}
