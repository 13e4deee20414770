/*
 * Records the SecurityGuard win, moves Final to 3, sets UnlockTheBigChest2, makes the guard
 * talk-only and sets the forward arrow.
 */
using UnityEngine;
using System.Collections;

public class SecurityGuardWin : Conversation
{	
	public override IEnumerator Proceed()
	{
		Set ("SecurityGuard_win0", PlayerAction.Ok, "SecurityGuard", pLeft: 1);
		yield return null;
	
		Set ("SecurityGuard_win1", PlayerAction.Ok, "SecurityGuard", pLeft: 1);
		yield return null;

		Set ("SecurityGuard_win2", PlayerAction.Ok, "Self");
		yield return null;

		Quest["ResultSecurityGuard"] = (int)EResult.Win;
		Quest["Final"] = 3;

		Quest["UnlockTheBigChest2"] = 100;

		Room.Current.Character(1, new Room.Icon(ECharacter.SecurityGuard, EAction.Talk, delegate {Room.Current.Converse("SecurityGuardIdle");}));

		// The as cast yields null outside a TheBigChest room, and reading Proceed would then
		// throw.
		Room.Current.Arrows(proceed: (Room.Current as TheBigChest).Proceed, receed: null);

		Save();
	}
}
