using System.Collections;

/// <summary>
/// Records the win of this repeatable booster battle.
/// </summary>
public class BusinessCasualManBoosterWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("BusinessCasualMan_win0", PlayerAction.Ok, "BusinessCasualMan");
		yield return null;
		Quest["ResultBusinessCasualMan"] = (int)EResult.Win;
		Save();
	}
}
