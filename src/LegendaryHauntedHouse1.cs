using System.Collections;

/// <summary>
/// Plays on entering HauntedHouse at step 1 (set by IntermissionMall1). At step 2 the Hovering
/// Sheet's talk is still HoveringSheetIntro, which opens his battle.
/// </summary>
public class LegendaryHauntedHouse1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HoveringSheet_hauntedhousea0", PlayerAction.Ok, "HoveringSheet");
		yield return null;

		Set("HoveringSheet_hauntedhousea1", PlayerAction.Ok, "HoveringSheet");
		yield return null;

		Quest["LegendaryHauntedHouse"] = 2;
		Save();
	}
}
