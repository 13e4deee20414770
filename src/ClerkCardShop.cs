using System.Collections;

/// <summary>
/// The Clerk's card shop line. There is no shop screen, so only the line plays.
/// </summary>
public class ClerkCardShop : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Clerk_cardshop0", PlayerAction.Ok, "Clerk");
		yield return null;
	}
}
