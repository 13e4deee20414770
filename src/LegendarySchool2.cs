using System.Collections;

/// <summary>
/// Plays on entering School2 at step 3 (set by ExcitableStudentWin); step 4 is the Small Boss
/// battle, whose win sets step 5.
/// </summary>
public class LegendarySchool2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmallBoss_schoolb0", PlayerAction.Ok, "SmallBoss");
		yield return null;

		Set("SmallBoss_schoolb1", PlayerAction.Ok, "SmallBoss");
		yield return null;

		Quest["LegendarySchool"] = 4;
		Save();
	}
}
