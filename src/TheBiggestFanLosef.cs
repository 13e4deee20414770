/*
 * Sets ResultTheBiggestFan to Lose, adds one to LossesTheBiggestFan and saves; unlike
 * TheBiggestFanWinf, it leaves LegendaryBattleStadium unchanged.
 */
using System.Collections;

public class TheBiggestFanLosef : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_losef0", PlayerAction.Ok, "TheBiggestFan");
		yield return null;

		Quest["ResultTheBiggestFan"] = (int)EResult.Lose;
		Quest["LossesTheBiggestFan"]++;

		Save();
	}
}
