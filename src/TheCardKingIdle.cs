/*
 * Shows one TheCardKing idle line picked by Final and advances the shared TheCardKingIdle counter.
 * A Final of 4 or less uses the a lines and 5 uses the b lines, both cycling from 0 to 3. A Final
 * of 6 or more uses the c lines, cycling from 0 to 15.
 */
using UnityEngine;
using System.Collections;

public class TheCardKingIdle : Conversation
{	
	public override IEnumerator Proceed()
	{
		if (Quest["Final"] <= 4)
		{
			Set ("TheCardKing_idlea" + Quest["TheCardKingIdle"], PlayerAction.Ok, "TheCardKing");
			yield return null;

			Quest["TheCardKingIdle"] ++;
			if (Quest["TheCardKingIdle"] == 4)
				Quest["TheCardKingIdle"] = 0;
		}
		else if (Quest["Final"] == 5)
		{
			Set ("TheCardKing_idleb" + Quest["TheCardKingIdle"], PlayerAction.Ok, "TheCardKing");
			yield return null;

			Quest["TheCardKingIdle"] ++;
			if (Quest["TheCardKingIdle"] == 4)
				Quest["TheCardKingIdle"] = 0;
		}
		else
		{
			// Three c lines get their own tVolume: index 3 uses 9, index 4 uses 30 and index 8
			// uses 6. For example, counter 4 shows TheCardKing_idlec4 at tVolume 30.
			if (Quest["TheCardKingIdle"] == 3)
				Set ("TheCardKing_idlec" + Quest["TheCardKingIdle"], PlayerAction.Ok, "TheCardKing", tVolume: 9);
			else if (Quest["TheCardKingIdle"] == 4)
				Set ("TheCardKing_idlec" + Quest["TheCardKingIdle"], PlayerAction.Ok, "TheCardKing", tVolume: 30);
			else if (Quest["TheCardKingIdle"] == 8)
				Set ("TheCardKing_idlec" + Quest["TheCardKingIdle"], PlayerAction.Ok, "TheCardKing", tVolume: 6);
			else
				Set ("TheCardKing_idlec" + Quest["TheCardKingIdle"], PlayerAction.Ok, "TheCardKing");

			yield return null;

			Quest["TheCardKingIdle"] ++;
			if (Quest["TheCardKingIdle"] == 16)
				Quest["TheCardKingIdle"] = 0;
		}
	}
}
