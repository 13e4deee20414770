/*
 * One TallSkater line with Ok; no Quest values change and nothing is saved.
 */
using System.Collections;

public class TallSkaterIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TallSkater_idle0", PlayerAction.Ok, "TallSkater");
		yield return null;
	}
}
