using System.Collections;

/// <summary>
/// The Clerk's board shop line. There is no shop screen, so only the line plays.
/// </summary>
public class ClerkBoardShop : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Clerk_boardshop0", PlayerAction.Ok, "Clerk");
		yield return null;
	}
}
