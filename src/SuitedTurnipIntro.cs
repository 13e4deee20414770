using System.Collections;

/// <summary>
/// The Suited Turnip's talk up to HunkBump step 2. At step 2 it moves on to step 3, where he
/// offers his battle, and refreshes his slot as TurnipCorp sets it at step 3.
/// </summary>
public class SuitedTurnipIntro : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_intro0", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		Set("SuitedTurnip_intro1", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		// Before step 2 the area's opening scene has not played yet, so nothing moves on.
		if (Quest["LegendaryHunkBump"] == 2)
		{
			Quest["LegendaryHunkBump"] = 3;
			Room.Current.Character(1, new Room.Icon(ECharacter.SuitedTurnip, EAction.Talk, () => Room.Current.Converse("SuitedTurnipIdle"), EAction.Battle, () => Room.Current.Converse("SuitedTurnipBattle")));
			Save();
		}
	}
}
