/*
 * Shows the loss line, then records the result as Lose, counts the loss and saves.
 */
using System.Collections;

public class ExcitableStudentLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ExcitableStudent_lose0", PlayerAction.Ok, "ExcitableStudent", 1);
		yield return null;
		
		Quest["ResultExcitableStudent"] = (int)EResult.Lose;
		++Quest["LossesExcitableStudent"];
		
		Save();
	}
}
