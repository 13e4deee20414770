using System.Collections;

/// <summary>
/// The Intern's explanation of the recycle shop's reset, the counterpart of FirstResetAlchemy.
/// </summary>
public class FirstResetRecycle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Intern_recyclereset0", PlayerAction.Ok, "Intern");
		yield return null;

		Set("Intern_recyclereset1", PlayerAction.Ok, "Intern");
		yield return null;

		// Set to 100 so this explanation is shown only once, as FirstResetAlchemy does.
		Quest["FirstResetRecycle"] = 100;
	}
}
