using System.Collections;

/// <summary>
/// First scene of a new game: Home2 starts it once it has reset progress and set Tutorial to 1.
/// Saving here keeps that reset, so it does not run again on the next start.
/// </summary>
public class Tutorial1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Self_tutoriala0", PlayerAction.Ok, "Self");
		yield return null;

		Set("Self_tutoriala1", PlayerAction.Ok, "Self");
		yield return null;

		Save();
	}
}
