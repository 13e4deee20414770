using System.Collections;

/// <summary>
/// A story win at step 4 sets step 5 and gives the school's legendary card, as CybermasterWin does.
/// </summary>
public class SmallBossWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmallBoss_win0", PlayerAction.Ok, "SmallBoss");
		yield return null;

		Quest["ResultSmallBoss"] = (int)EResult.Win;

		// Only the story win at step 4 gives the legendary card; SmallBossWin2 plays at step 5.
		if (Quest["LegendarySchool"] == 4)
		{
			Set("SmallBoss_win1", PlayerAction.Freeze, "SmallBoss");
			yield return null;

			Quest["LegendarySchool"] = 5;
			Save();
			Legendary(0);
		}
		else
		{
			Save();
		}
	}
}
