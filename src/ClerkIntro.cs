using System.Collections;

/// <summary>
/// The Clerk's first talk; afterwards his slot offers the card and board shops.
/// </summary>
public class ClerkIntro : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Clerk_intro0", PlayerAction.Ok, "Clerk");
		yield return null;

		Set("Clerk_intro1", PlayerAction.Ok, "Clerk");
		yield return null;

		Quest["ClerkIntro"] = 100;
		Room.Current.Character(0, new Room.Icon(ECharacter.Clerk, EAction.Buy, () => Room.Current.Converse("ClerkCardShop"), EAction.Board, () => Room.Current.Converse("ClerkBoardShop")));
		Save();
	}
}
