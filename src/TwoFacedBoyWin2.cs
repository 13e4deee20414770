/// <summary>
/// Plays three lines, the last by Self, then raises CardGodTwoFacedBoy to 100 and sets VisitedHome
/// and the profile variable Beta2 to 100. Because CardGodTwoFacedBoy is set before the check, the
/// CardGods achievement unlock depends on SmugFalconer, FrogFan and Bookworm also being 100. It
/// saves last.
/// </summary>
public class TwoFacedBoyWin2 : Conversation 
{
    public override System.Collections.IEnumerator Proceed() 
    {
        Set( "TwoFacedBoy_win10", PlayerAction.Ok, "TwoFacedBoy" );
        yield return null;

        Set( "TwoFacedBoy_win11", PlayerAction.Ok, "TwoFacedBoy", 1 );
        yield return null;

        Set( "TwoFacedBoy_win12", PlayerAction.Ok, "Self" );
        yield return null;
        
        Quest["CardGodTwoFacedBoy"] = 100;
        Quest["VisitedHome"] = 100; 
        Profile.Variables["Beta2"] = 100;
        if (Quest["CardGodSmugFalconer"] == 100 && Quest["CardGodFrogFan"] == 100 && Quest["CardGodTwoFacedBoy"] == 100 && Quest["CardGodBookworm"] == 100 ) {
			Achievements.Unlock( "CardGods" );
		}
		Save();
    }
}
