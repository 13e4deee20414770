using System.Collections;

/// <summary>
/// The Hovering Sheet's talk up to step 2. At step 2 it moves on to step 3, where he offers his
/// battle, and refreshes his slot as HauntedHouse sets it at step 3.
/// </summary>
public class HoveringSheetIntro : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HoveringSheet_intro0", PlayerAction.Ok, "HoveringSheet");
		yield return null;

		Set("HoveringSheet_intro1", PlayerAction.Ok, "HoveringSheet");
		yield return null;

		// Before step 2 the area's opening scene has not played yet, so nothing moves on.
		if (Quest["LegendaryHauntedHouse"] == 2)
		{
			Quest["LegendaryHauntedHouse"] = 3;
			Room.Current.Character(0, new Room.Icon(ECharacter.HoveringSheet, EAction.Talk, () => Room.Current.Converse("HoveringSheetIdle"), EAction.Battle, () => Room.Current.Converse("HoveringSheetBattle")));
			Save();
		}
	}
}
