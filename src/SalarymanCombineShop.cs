using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The alchemy shop: a Combined card (of the card table's series "Combined") for Price gold, given
/// on the prize screen.
/// </summary>
public class SalarymanCombineShop : Conversation
{
	private const int Price = 500;

	public override IEnumerator Proceed()
	{
		Set("Salaryman_shop0", PlayerAction.YesNo, "Salaryman");
		yield return null;

		if (!Pay("Salaryman", Price))
		{
			yield return null;
			yield break;
		}

		Set("Salaryman_shopyes0", PlayerAction.Freeze, "Salaryman");
		yield return null;
		CardData.CardObj[] cards = GameObject.Find("Card Data").GetComponent<CardData>().cards;
		List<int> combined = new List<int>();
		for (int id = 0; id < cards.Length; id++)
		{
			if (cards[id].gameSeries == "Combined")
				combined.Add(id);
		}
		Save();
		Single(combined[Random.Range(0, combined.Count)]);
	}
}
