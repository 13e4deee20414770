using System.Collections;

/// <summary>
/// An extra scene that Home, the Mall or School start once per chapter. The room sets Extra2,
/// Extra3 or Extra4 to 100 just before, and the later chapters' flags are checked first, so the
/// lines match the extra that is playing.
/// </summary>
public class Extra : Conversation
{
	public override IEnumerator Proceed()
	{
		if (Quest["Extra4"] == 100)
		{
			Set("Self_extrad0", PlayerAction.Ok, "Self");
			yield return null;
		}
		else if (Quest["Extra3"] == 100)
		{
			Set("Self_extrac0", PlayerAction.Ok, "Self");
			yield return null;
		}
		else
		{
			Set("Self_extrab0", PlayerAction.Ok, "Self");
			yield return null;
		}

		Save();
	}
}
