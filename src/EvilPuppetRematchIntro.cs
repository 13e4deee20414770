/// <summary>
/// Plays four lines in this order: FreezingGhost, EvilPuppet, EvilPuppet, FreezingGhost. Each line
/// waits at its yield, and only after the fourth does it set quest EvilPuppetRematch to 100.
/// </summary>
public class EvilPuppetRematchIntro : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "EvilPuppet_rematchintro0", PlayerAction.Ok, "FreezingGhost" );
        yield return null;

        Set( "EvilPuppet_rematchintro1", PlayerAction.Ok, "EvilPuppet" );
        yield return null;

        Set( "EvilPuppet_rematchintro2", PlayerAction.Ok, "EvilPuppet" );
        yield return null;

        Set( "EvilPuppet_rematchintro3", PlayerAction.Ok, "FreezingGhost" );
        yield return null;

        Quest["EvilPuppetRematch"] = 100;
    }
}
