using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The prize screen. Reward gives Reward cards of the battle's booster and pays the bid into Gold,
/// Single gives card Card, Legendary gives the Card-th legendary card of the table, and Credits
/// shows the credits. The cards go into the Library at once; a click goes back to the location.
/// </summary>
public class BoosterController : MonoBehaviour
{
	public enum EMode { Reward, Single, Legendary, Credits }

	public static EMode Mode;
	public static EBooster? Booster;
	public static int Bid;
	public static int Reward;
	public static int Card;

	[SerializeField] private CardData _cardData;
	[SerializeField] private global::Card[] _cards;
	[SerializeField] private MeshText _text;

	private bool pause;

	private bool waitForNoInput;

	private void Start()
	{
		// Input is ignored until the fade in ends. After that, a button still held from the
		// match must be released first.
		pause = true;
		Camera.main.GetComponent<CameraFader>().FadeIn(delegate
		{
			pause = false;
			waitForNoInput = true;
		});

		List<int> prize = new List<int>();
		if (Mode == EMode.Reward)
		{
			// A battle without a booster pays only the bid.
			for (int i = 0; Booster != null && i < Reward; i++)
			{
				List<int> pack = Pack(Booster.Value);
				prize.Add(pack[Random.Range(0, pack.Count)]);
			}
			Profile.Variables["Gold"] += Bid;
			_text.Text = "+" + Bid + " " + Fetcher.Text["Misc_Gold"];
		}
		else if (Mode == EMode.Single)
		{
			prize.Add(Card);
		}
		else if (Mode == EMode.Legendary)
		{
			// Card counts the legendary cards in table order from 0.
			int n = 0;
			for (int id = 0; id < _cardData.cards.Length; id++)
			{
				if (_cardData.cards[id].rarity != CardData.CardRarity.legendary)
					continue;
				if (n == Card)
					prize.Add(id);
				n++;
			}
		}
		else
		{
			_text.Text = Fetcher.Text["Misc_Credits"];
		}

		for (int i = 0; i < _cards.Length; i++)
		{
			_cards[i].gameObject.SetActive(i < prize.Count);
			if (i < prize.Count)
			{
				_cards[i].SetCard(prize[i]);
				Library.Add(prize[i]);
			}
		}
		Library.Save();
		Profile.Variables.Save();
	}

	/// <summary>
	/// The ids a booster holds, in table order: the cards of the game series whose first word
	/// begins the booster's name (HealthyWeapon: "Healthy Weapon" and "Healthy Weapon Nidworld"),
	/// or any card for a booster named after no series (Mystery). Legendary cards are story prizes
	/// and come in no booster.
	/// </summary>
	private List<int> Pack(EBooster booster)
	{
		List<int> all = new List<int>();
		List<int> series = new List<int>();
		for (int id = 0; id < _cardData.cards.Length; id++)
		{
			CardData.CardObj card = _cardData.cards[id];
			if (card.rarity == CardData.CardRarity.legendary)
				continue;
			all.Add(id);
			if (booster.ToString().StartsWith(card.gameSeries.Split(' ')[0]))
				series.Add(id);
		}
		return series.Count > 0 ? series : all;
	}

	private void Update()
	{
		if (pause)
			return;

		if (waitForNoInput && !Input.GetMouseButton(0))
		{
			waitForNoInput = false;
			return;
		}

		if (Input.GetMouseButtonUp(0))
		{
			pause = true;
			Camera.main.GetComponent<CameraFader>().FadeOut(() => Services.LoadLevel(DeckSelectController.LocationScene));
		}
	}
}
