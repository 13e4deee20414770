using System.Collections;

/// <summary>
/// Plays in School2 at step 5, after the legendary card; it finishes School's story. With
/// TheCave also finished, the Mall opens for the intermission.
/// </summary>
public class SmallBossWin2 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SmallBoss_win10", PlayerAction.Ok, "SmallBoss");
		yield return null;

		Set("SmallBoss_win11", PlayerAction.Ok, "SmallBoss", 1);
		yield return null;

		Quest["LegendarySchool"] = 100;
		Quest["VisitedSchool"] = 100;
		if (Quest["LegendarySchool"] == 100 && Quest["LegendaryTheCave"] == 100)
		{
			Quest["UnlockMall"] = 100;
		}
		// School2 built this slot at step 5 with the battle still offered.
		Room.Current.Character(1, new Room.Icon(ECharacter.SmallBoss, EAction.Talk, () => Room.Current.Converse("SmallBossIdle")));
		Save();
	}
}
