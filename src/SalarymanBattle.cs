/*
 * Offers a battle: a yes shows a Freeze line and starts Battle with SalarymanWin or SalarymanLose
 * as the outcomes, and a no plays a refusal line.
 */
using System.Collections;

public class SalarymanBattle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Salaryman_battle0", PlayerAction.YesNo, "Salaryman");
		yield return null;

		if (Yes)
		{
			Set("Salaryman_battleyes0", PlayerAction.Freeze, "Salaryman");
			yield return null;

			Battle("SalarymanBattle", EBooster.Martian, 10, "SalarymanWin", "SalarymanLose", 2);
		}
		else
		{
			Set("Salaryman_battleno0", PlayerAction.Ok, "Salaryman");
			yield return null;
		}
	}
}
