using System.Collections;

/// <summary>
/// The lab offers this battle up to step 2; a win at step 2 opens the failed experiment's battle at step 3.
/// </summary>
public class SalarymanWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Salaryman_win0", PlayerAction.Ok, "Salaryman");
		yield return null;

		Quest["ResultSalaryman"] = (int)EResult.Win;

		if (Quest["LegendaryScienceLab"] == 2)
		{
			Quest["LegendaryScienceLab"] = 3;
		}

		Save();
	}
}
