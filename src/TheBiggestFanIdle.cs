/*
 * One TheBiggestFan line with Ok; no Quest values change and nothing is saved.
 */
using System.Collections;

public class TheBiggestFanIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_idle0", PlayerAction.Ok, "TheBiggestFan");
		yield return null;
	}
}
