/*
 * One TheBruiser line with Ok; no Quest values change and nothing is saved.
 */
using System.Collections;

public class TheBruiserIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBruiser_idle0", PlayerAction.Ok, "TheBruiser");
		yield return null;
	}
}
