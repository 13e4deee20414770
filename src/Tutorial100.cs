using System.Collections;
using UnityEngine;

/// <summary>
/// Offered at Home instead of Tutorial2 once the tutorial match has been started but not finished
/// (Tutorial still 1, TutorialHelper 1); it starts the same match again.
/// </summary>
public class Tutorial100 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Fishbun_tutorialhelper0", PlayerAction.Freeze, "Fishbun");
		yield return null;

		GameUpdate.BattleID = "FishbunBattle";
		GameUpdate.WinConversation = "FishbunWin";
		GameUpdate.LoseConversation = "FishbunLose";
		GameUpdate.Tutorial = true;
		GameUpdate.Draft = false;
		GameUpdate.Hotseat = false;
		GameUpdate.Players = 1;
		GameUpdate.P1Rounds = 0;
		GameUpdate.P2Rounds = 0;
		GameUpdate.LastWinner = -1;
		DeckSelectController.LocationScene = Application.loadedLevelName;
		LocationController.Instance.StartCoroutine(LocationController.Instance.Transfer("Match"));
	}
}
