/*
 * Picks what MultifariousMammal says on Talk from Quest flags, checked in a fixed order: intro,
 * dated lines, rejection lines, then one of two rotating idle sets. The first matching branch
 * wins, so the order decides which state takes effect. Both idle sets share the
 * Quest["MultifariousMammalIdle"] counter and build their text key by appending its value.
 */
using UnityEngine;
using System.Collections;

public class MultifariousMammalIdle : Conversation {

	public override IEnumerator Proceed () {
		// The intro is tested first, so it plays before any date state, whatever Date holds.
		if (Quest["MultifariousMammalIntro"] == 0) {
			Set("MultifariousMammal_intro0",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			Set("MultifariousMammal_intro1",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("MultifariousMammal_intro2",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("MultifariousMammal_intro3",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			Set("MultifariousMammal_intro4",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("MultifariousMammal_intro5",PlayerAction.Ok,"Self",0);
			yield return null;
			Set("MultifariousMammal_intro6",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			Set("MultifariousMammal_intro7",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			// Slot 1 is given an icon whose Talk action reopens this conversation and whose Battle
			// action opens MultifariousMammalBattle.
			Room.Current.Character(1,new Room.Icon(ECharacter.MultifariousMammal,EAction.Talk,() => {Room.Current.Converse("MultifariousMammalIdle");},EAction.Battle,() => {Room.Current.Converse("MultifariousMammalBattle");},Room.Icon.EHighlight.None));
			Quest["MultifariousMammalIntro"] = 100;
			Quest["Help_MultifariousMammal"] = 100;
			// Save runs only in this branch, after the intro flags are set to 100 so the intro
			// does not repeat.
			Save();
		}
		else if (Quest["Date"] == 5) {
			Set("MultifariousMammal_dated0",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			Set("MultifariousMammal_dated1",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Set("MultifariousMammal_dated2",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			Quest["Date"] = 21;
		}
		else if (Quest["RejectedMultifariousMammal"] == 1) {
			Set("MultifariousMammal_rejected0",PlayerAction.Ok,"MultifariousMammal",0);
			yield return null;
			Set("MultifariousMammal_rejected1",PlayerAction.Ok,"MultifariousMammal",1);
			yield return null;
			Quest["RejectedMultifariousMammal"] = 100;
		}
		else if (Quest["Date"] == 21) {
			Quest["MultifariousMammalIdle"]++;
			if (Quest["MultifariousMammalIdle"] >= 4)
				Quest["MultifariousMammalIdle"] = 0;
			if (Quest["MultifariousMammalIdle"] == 0 || Quest["MultifariousMammalIdle"] == 1) {
				Set("MultifariousMammal_idleb" + Quest["MultifariousMammalIdle"],PlayerAction.Ok,"MultifariousMammal",1);
			}
			else {
				Set("MultifariousMammal_idleb" + Quest["MultifariousMammalIdle"],PlayerAction.Ok,"MultifariousMammal",0);
			}
			yield return null;
		}
		else {
			// The idlea set shows the current value and then increments. Values 1, 4, 7, 9, 12, 13
			// and 14 pass 1 as the last argument, and every other value passes 0.
			if (Quest["MultifariousMammalIdle"] == 1 ||
				Quest["MultifariousMammalIdle"] == 4 ||
				Quest["MultifariousMammalIdle"] == 7 ||
				Quest["MultifariousMammalIdle"] == 9 ||
				Quest["MultifariousMammalIdle"] == 12 ||
				Quest["MultifariousMammalIdle"] == 13 ||
				Quest["MultifariousMammalIdle"] == 14)
			{
				Set("MultifariousMammal_idlea" + Quest["MultifariousMammalIdle"],PlayerAction.Ok,"MultifariousMammal",1);
			}
			else {
				Set("MultifariousMammal_idlea" + Quest["MultifariousMammalIdle"],PlayerAction.Ok,"MultifariousMammal",0);
			}
			yield return null;
			Quest["MultifariousMammalIdle"]++;
			// Resetting at exactly 16 makes idlea cycle through 0 to 15.
			if (Quest["MultifariousMammalIdle"] == 16)
				Quest["MultifariousMammalIdle"] = 0;
		}
	}
}
