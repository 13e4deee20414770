using System.Collections;

/// <summary>
/// Home's follow-up to a lost tutorial match; like Tutorial3 it sets Tutorial 3 and opens School.
/// </summary>
public class Tutorial4 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Fishbun_tutoriald0", PlayerAction.Ok, "Fishbun");
		yield return null;

		Set("Fishbun_tutoriald1", PlayerAction.Ok, "Fishbun");
		yield return null;

		Quest["Tutorial"] = 3;
		Quest["UnlockSchool"] = 100;
		Save();
	}
}
