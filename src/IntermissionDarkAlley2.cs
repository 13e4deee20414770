using System.Collections;

/// <summary>
/// Plays on entering the DarkAlley at step 2. At step 3 The Bruiser battles; his win sets step 4,
/// where the Gang Leader battles.
/// </summary>
public class IntermissionDarkAlley2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("GangLeader_intermissiondarkalleyb0", PlayerAction.Ok, "GangLeader");
		yield return null;

		Set("GangLeader_intermissiondarkalleyb1", PlayerAction.Ok, "GangLeader");
		yield return null;

		Quest["IntermissionDarkAlley"] = 3;
		Save();
	}
}
