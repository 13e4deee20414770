/*
 * Sets ResultTheKid to Lose, adds one to LossesTheKid and saves; LegendaryHouseOnWheels is not
 * touched.
 */
using System.Collections;

public class TheKidLose : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheKid_lose0", PlayerAction.Ok, "TheKid");
		yield return null;

		Quest["ResultTheKid"] = (int)EResult.Lose;
		Quest["LossesTheKid"]++;

		Save();
	}
}
