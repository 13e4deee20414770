/*
 * Handles SmugFalconer's talk option. The first visit plays an intro that includes Delinquent and
 * installs SmugFalconer's talk and battle icon; later visits play one idle line from a set chosen
 * by ResultSmugFalconer. Sets a and b hold four lines each and set c holds sixteen, all indexed by
 * one shared counter.
 */
using UnityEngine;
using System.Collections;

public class SmugFalconerIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		// intro
		if (Quest["SmugFalconerIntro"] == (int)EQuest.Unavailable)
		{
			Set("SmugFalconer_intro0", PlayerAction.Ok, "SmugFalconer");
			yield return null;
			
			Set("SmugFalconer_intro1", PlayerAction.Ok, "SmugFalconer");
			yield return null;
			
			Set("SmugFalconer_intro2", PlayerAction.Ok, "SmugFalconer");
			yield return null;
			
			Set("SmugFalconer_intro3", PlayerAction.Ok, "SmugFalconer", 1);
			yield return null;
			
			Set("SmugFalconer_intro4", PlayerAction.Ok, "Delinquent", 1);
			yield return null;
			
			Set("SmugFalconer_intro5", PlayerAction.Ok, "SmugFalconer");
			yield return null;
			
			Set("SmugFalconer_intro6", PlayerAction.Ok, "SmugFalconer");
			yield return null;
			
			// The icon's Talk action reopens this conversation and its Battle action opens
			// SmugFalconerBattle; marking the intro Completed sends later visits to the idle
			// branches.
			Room.Current.Character(3, new Room.Icon(ECharacter.SmugFalconer, EAction.Talk, () => Room.Current.Converse("SmugFalconerIdle"), EAction.Battle, () => Room.Current.Converse("SmugFalconerBattle"), Room.Icon.EHighlight.None));
			Quest["SmugFalconerIntro"] = (int)EQuest.Completed;
			Quest["Help_SmugFalconer"] = (int)EQuest.Completed;
			Save();
		}
		// idle a
		else if (Quest["ResultSmugFalconer"] == (int)EResult.Unavailable)
		{
			// Set a plays before any battle result is stored; the counter wraps after index 3.
			Set("SmugFalconer_idlea" + Quest["SmugFalconerIdle"], PlayerAction.Ok, "SmugFalconer");
			yield return null;
			Quest["SmugFalconerIdle"]++;
			if (Quest["SmugFalconerIdle"] == 4)
				Quest["SmugFalconerIdle"] = 0;
		}
		// idle b
		else if (Quest["ResultSmugFalconer"] == (int)EResult.Lose)
		{
			// Set b follows a loss, which SmugFalconerLose stores as Lose.
			Set("SmugFalconer_idleb" + Quest["SmugFalconerIdle"], PlayerAction.Ok, "SmugFalconer");
			yield return null;
			Quest["SmugFalconerIdle"]++;
			if (Quest["SmugFalconerIdle"] == 4)
				Quest["SmugFalconerIdle"] = 0;
		}
		// idle c
		else if (Quest["ResultSmugFalconer"] == (int)EResult.Win)
		{
			// Set c follows a win. Because the counter is shared, it continues from where set b
			// left it: for example, 2 plays SmugFalconer_idlec2, and the counter then counts on to
			// 15 before wrapping to 0. A result matching none of these branches plays nothing.
			Set("SmugFalconer_idlec" + Quest["SmugFalconerIdle"], PlayerAction.Ok, "SmugFalconer");
			yield return null;
			Quest["SmugFalconerIdle"]++;
			if (Quest["SmugFalconerIdle"] == 16)
				Quest["SmugFalconerIdle"] = 0;
		}
	}
}
