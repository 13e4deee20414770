/*
 * Plays a six-line exchange between SecurityGuard and Self. It then moves Final to 2 and places
 * the SecurityGuard in slot 1 with Talk and Battle actions.
 */
using UnityEngine;
using System.Collections;

public class SecurityGuardFinal : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("SecurityGuard_final0", PlayerAction.Ok, "SecurityGuard");
		yield return null;

		Set ("SecurityGuard_final1", PlayerAction.Ok, "SecurityGuard");
		yield return null;
	
		Set ("SecurityGuard_final2", PlayerAction.Ok, "Self");
		yield return null;
	
		Set ("SecurityGuard_final3", PlayerAction.Ok, "SecurityGuard");
		yield return null;
	
		Set ("SecurityGuard_final4", PlayerAction.Ok, "SecurityGuard");
		yield return null;
	
		Set ("SecurityGuard_final5", PlayerAction.Ok, "Self");
		yield return null;

		// Final 2 is the step before SecurityGuardWin sets 3 and TheCardKingLose sets 4.
		Quest["Final"] = 2;

		Room.Current.Character(1, new Room.Icon(ECharacter.SecurityGuard, EAction.Talk, delegate {Room.Current.Converse("SecurityGuardIdle");}, EAction.Battle,
			delegate {Room.Current.Converse("SecurityGuardBattle");}));
	}
}
