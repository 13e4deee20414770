using System.Collections;

/// <summary>
/// The Clerk's board shop: the next match board for Price gold. Boards 0 to 14 are for sale, board
/// 15 only once UnlockedBoard15 is 100; after the last one comes board 0 again.
/// </summary>
public class ClerkBoardShop : Conversation
{
	private const int Price = 200;

	public override IEnumerator Proceed()
	{
		Set("Clerk_boardshop0", PlayerAction.YesNo, "Clerk");
		yield return null;

		if (Pay("Clerk", Price))
		{
			Profile.Variables["Board"] = (Profile.Variables["Board"] + 1) % (Profile.Variables["UnlockedBoard15"] == 100 ? 16 : 15);
			Save();
			Set("Clerk_boardshopyes0", PlayerAction.Ok, "Clerk");
		}
		yield return null;
	}
}
