/*
 * Records a loss under the GreenCrystal keys, the same Result key that TheBiggestFanWinc sets,
 * then saves.
 */
using System.Collections;

public class TheBiggestFanLosec : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_losec0", PlayerAction.Ok, "TheBiggestFan");
		yield return null;

		Quest["ResultGreenCrystal"] = (int)EResult.Lose;
		Quest["LossesGreenCrystal"]++;

		Save();
	}
}
