/// <summary>
/// Shows an Ok line, then a Freeze line with 1, both by TwoFacedBoy. It then sets
/// CardGodTwoFacedBoy to 1 and ResultTwoFacedBoy to Win, saves, and calls Single(185) only after
/// the save.
/// </summary>
public class TwoFacedBoyWin : Conversation 
{
	public override System.Collections.IEnumerator Proceed() {
        Set( "TwoFacedBoy_win0", PlayerAction.Ok, "TwoFacedBoy" );
        yield return null;

        Set( "TwoFacedBoy_win1", PlayerAction.Freeze, "TwoFacedBoy", 1 );
        yield return null;

        Quest["CardGodTwoFacedBoy"] = 1;
        Quest["ResultTwoFacedBoy"] = (int)EResult.Win;
        Save();
        Single( 185 );
    }
}
