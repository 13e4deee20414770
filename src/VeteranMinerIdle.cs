/*
 * One VeteranMiner line with Ok; no Quest values change and nothing is saved.
 */
using System.Collections;

public class VeteranMinerIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("VeteranMiner_idle0", PlayerAction.Ok, "VeteranMiner");
		yield return null;
	}
}
