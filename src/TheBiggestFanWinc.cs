using System.Collections;

/// <summary>
/// Stage 3 match against Green Crystal; a win sets stage 4, where Little Dude's match is offered.
/// </summary>
public class TheBiggestFanWinc : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_winc0", PlayerAction.Ok, "TheBiggestFan");
		yield return null;

		Quest["ResultGreenCrystal"] = (int)EResult.Win;
		Quest["LegendaryBattleStadium"] = 4;

		Save();
	}
}
