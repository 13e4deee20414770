using System.Collections;

/// <summary>
/// Stage 5 final; a win sets stage 6 and gives the stadium's legendary card, and TheBiggestFanWinf2
/// plays at stage 6.
/// </summary>
public class TheBiggestFanWinf : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_winf0", PlayerAction.Freeze, "TheBiggestFan");
		yield return null;

		Quest["ResultTheBiggestFan"] = (int)EResult.Win;
		Quest["LegendaryBattleStadium"] = 6;

		Save();
		Legendary(7);
	}
}
