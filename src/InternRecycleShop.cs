using System.Collections;

/// <summary>
/// The Intern's recycle shop line. There is no shop screen, so only the line plays.
/// </summary>
public class InternRecycleShop : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Intern_recycleshop0", PlayerAction.Ok, "Intern");
		yield return null;
	}
}
