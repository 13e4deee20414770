using System.Collections;

/// <summary>
/// Plays on each entry to TheBigChest while Final is 1. It sets nothing: the Security Guard's
/// talk, SecurityGuardFinal, moves the final on to step 2.
/// </summary>
public class Final1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Self_finala0", PlayerAction.Ok, "Self");
		yield return null;

		Set("Self_finala1", PlayerAction.Ok, "Self");
		yield return null;
	}
}
