using UnityEngine;
using System.Collections;

public class SmugFalconerWin : Conversation
{
	/// <summary>
	/// Makes the card-god follow-up available and sets the result to Win; the achievement is
	/// granted and the state is saved.
	/// </summary>
	public override IEnumerator Proceed()
	{
		Set("SmugFalconer_win0", PlayerAction.Ok, "SmugFalconer");
		yield return null;
		
		Set("SmugFalconer_win1", PlayerAction.Ok, "SmugFalconer");
		yield return null;
		
		Set("SmugFalconer_win2", PlayerAction.Freeze, "SmugFalconer", 1);
		yield return null;
		
		Quest["CardGodSmugFalconer"] = (int)EQuest.Available;
		Quest["ResultSmugFalconer"] = (int)EResult.Win;
		
		Save();
		Single((int)EAchievement.Win_SmugFalconer);
	}
}
