using System.Collections;

/// <summary>
/// The Clerk's card shop: a booster of three cards for Price gold, opened on the prize screen.
/// </summary>
public class ClerkCardShop : Conversation
{
	private const int Price = 50;

	public override IEnumerator Proceed()
	{
		Set("Clerk_cardshop0", PlayerAction.YesNo, "Clerk");
		yield return null;

		if (!Pay("Clerk", Price))
		{
			yield return null;
			yield break;
		}

		Set("Clerk_cardshopyes0", PlayerAction.Freeze, "Clerk");
		yield return null;
		Save();
		Pack(EBooster.Mystery, 3);
	}
}
