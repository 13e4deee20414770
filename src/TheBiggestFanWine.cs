using System.Collections;

/// <summary>
/// Stage 4 match against Little Dude; a win sets stage 5, where The Biggest Fan's match is offered.
/// </summary>
public class TheBiggestFanWine : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_wine0", PlayerAction.Ok, "TheBiggestFan");
		yield return null;

		Quest["LegendaryBattleStadium"] = 5;

		Save();
	}
}
