/*
 * Runs one Bookworm talk interaction. The first visit plays a six-line intro, registers the
 * Bookworm icon, sets BookwormIntro to 100 so the intro never repeats, and saves. Later visits
 * show one line picked by the battle result and the shared BookwormIdle counter.
 */
using UnityEngine;
using System.Collections;

public class BookwormIdle : Conversation
{	
	public override IEnumerator Proceed()
	{
		if (Quest["BookwormIntro"] == 0)
		{
			Set ("Bookworm_intro0", PlayerAction.Ok, "Bookworm");
			yield return null;

			Set ("Bookworm_intro1", PlayerAction.Ok, "Bookworm");
			yield return null;

			Set ("Bookworm_intro2", PlayerAction.Ok, "Bookworm");
			yield return null;

			Set ("Bookworm_intro3", PlayerAction.Ok, "Bookworm");
			yield return null;

			Set ("Bookworm_intro4", PlayerAction.Ok, "Bookworm");
			yield return null;

			Set ("Bookworm_intro5", PlayerAction.Ok, "Bookworm");
			yield return null;

			// Slot 3: Talk reopens this conversation, and Battle opens BookwormBattle.
			Room.Current.Character(3, new Room.Icon(ECharacter.Bookworm, EAction.Talk, delegate {Room.Current.Converse("BookwormIdle");}, 
				EAction.Battle, delegate {Room.Current.Converse("BookwormBattle");}));

			Quest["BookwormIntro"] = 100;
			Quest["Help_Bookworm"] = 100;

			Save();
		}
		else if (Quest["ResultBookworm"] == (int)EResult.Unavailable)
		{
			Set ("Bookworm_idlea" + Quest["BookwormIdle"], PlayerAction.Ok, "Bookworm", pLeft: 1);
			yield return null;

			Quest["BookwormIdle"] ++;
			// Before a win the counter cycles from 0 to 3: after Bookworm_idlea3 it reaches 4 and
			// resets to 0. After a win it runs up to 15 before resetting.
			if (Quest["BookwormIdle"] == 4)
				Quest["BookwormIdle"] = 0;
		}
		else if (Quest["ResultBookworm"] == (int)EResult.Lose)
		{
			Set ("Bookworm_idleb" + Quest["BookwormIdle"], PlayerAction.Ok, "Bookworm", pLeft: 1);
			yield return null;

			Quest["BookwormIdle"] ++;
			if (Quest["BookwormIdle"] == 4)
				Quest["BookwormIdle"] = 0;
		}
		else if (Quest["ResultBookworm"] == (int)EResult.Win)
		{
			Set ("Bookworm_idlec" + Quest["BookwormIdle"], PlayerAction.Ok, "Bookworm");
			yield return null;

			Quest["BookwormIdle"] ++;
			if (Quest["BookwormIdle"] == 16)
				Quest["BookwormIdle"] = 0;
		}
	}
}
