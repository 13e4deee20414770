/*
 * After a won rematch, plays one TwoFacedBoy line and changes no quest state.
 */
using UnityEngine;
using System.Collections;

public class TwoFacedBoyRematchWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TwoFacedBoy_rematchwin0", PlayerAction.Ok, "TwoFacedBoy");
		yield return null;
	}
}
