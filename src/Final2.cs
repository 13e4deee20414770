using System.Collections;

/// <summary>
/// Plays on each entry to TheBigChest2 while Final is 3. It sets nothing: the first match against
/// The Card King moves the final on (4 on a loss, 5 on a win).
/// </summary>
public class Final2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheCardKing_finalb0", PlayerAction.Ok, "TheCardKing");
		yield return null;

		Set("TheCardKing_finalb1", PlayerAction.Ok, "TheCardKing");
		yield return null;
	}
}
