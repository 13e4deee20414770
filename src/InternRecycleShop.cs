/*
 * Sells back surplus cards: counts each library card's copies above its per-rarity limit, ends
 * with a notice when there are none, otherwise asks yes or no and, on yes, removes the surplus,
 * pays gold and saves both the library and progress.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// The recycle shop: the library's copies above the Deck Editor's limits per card
/// (DraftEditorController.MaxCopies) leave it for Price gold each.
/// </summary>
public class InternRecycleShop : Conversation
{
	private const int Price = 5;

	public override IEnumerator Proceed()
	{
		CardData.CardObj[] cards = GameObject.Find("Card Data").GetComponent<CardData>().cards;
		int[] surplus = new int[cards.Length];
		int total = 0;
		foreach (Library.Entry entry in Library.Copy())
		{
			// Max turns counts at or under the limit into zero; for example, 7 copies against a
			// limit of 3 give a surplus of 4.
			surplus[entry.ID] = System.Math.Max(0, entry.Amount - DraftEditorController.MaxCopies(cards[entry.ID].rarity));
			total += surplus[entry.ID];
		}

		if (total == 0)
		{
			Set("Intern_recyclenone0", PlayerAction.Ok, "Intern");
			yield return null;
			yield break;
		}

		Set("Intern_recycleshop0", PlayerAction.YesNo, "Intern");
		yield return null;

		if (!Yes)
		{
			Set("Intern_bye0", PlayerAction.Ok, "Intern");
			yield return null;
			yield break;
		}

		for (int id = 0; id < surplus.Length; id++)
		{
			if (surplus[id] > 0)
				Library.Add(id, -surplus[id]);
		}
		// The whole count is paid at once, so 4 surplus copies bring 20 gold.
		Profile.Variables["Gold"] += total * Price;
		Library.Save();
		Save();
		Set("Intern_recycleyes0", PlayerAction.Ok, "Intern");
		yield return null;
	}
}
