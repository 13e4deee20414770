/*
 * Holds the card table as a serialized array, plus helpers that turn a card's fields into numbers.
 * ArrowSet counts its eight flags and packs them, in one fixed order, into an eight-bit sort
 * value. CardObj combines its two symbols into one key. Every rule field is an enum choice or a
 * flag, so the table itself carries no behavior.
 */
using UnityEngine;

/// <summary>
/// The card table; a card's id is its index in cards.
/// </summary>
public class CardData : MonoBehaviour
{
	public enum CardType { none, neutral, attack, defend, heal, magic }
	public enum CardRarity { common, uncommon, rare, legendary }
	public enum CardActivation { none, place, combo, killed, beforeAction, afterAction, atkCombo, defCombo, healCombo, comboWithZ, chainedWithZ, attackCard, attackOpponent }
	public enum CardEffect { none, atk, def, heal, healAll, kill, movePatrolX, movePatrolY, comboStay, randomMove, remove, removeAll, replaceHand, rotate, rotateAll, discard, allCardsToDef }
	public enum CardTarget { selfCard, ownCards, opponentCards, anyCards, ownPlayer, opponentPlayer, anyPlayer }
	public enum CardTargetOnly { live, dead, rotated, idX, connected }

	[System.Serializable]
	public class ArrowSet
	{
		public bool arrowUp;
		public bool arrowUpRight;
		public bool arrowRight;
		public bool arrowDownRight;
		public bool arrowDown;
		public bool arrowDownLeft;
		public bool arrowLeft;
		public bool arrowUpLeft;

		public int Count()
		{
			int count = 0;
			foreach (bool arrow in Arrows())
				if (arrow) count++;
			return count;
		}

		/// <summary>
		/// Orders sets of the same size: each arrow is a bit, up the highest, clockwise from there.
		/// </summary>
		public int SortVal()
		{
			int value = 0;
			foreach (bool arrow in Arrows())
				value = value * 2 + (arrow ? 1 : 0);
			return value;
		}

		/// <summary>
		/// Count and SortVal both walk this array, so its order sets the bit weights: up is worth
		/// 128 and up-left is worth 1. For example, up plus right gives 128 + 32 = 160.
		/// </summary>
		private bool[] Arrows()
		{
			return new bool[] { arrowUp, arrowUpRight, arrowRight, arrowDownRight, arrowDown, arrowDownLeft, arrowLeft, arrowUpLeft };
		}
	}

	[System.Serializable]
	public class CardObj
	{
		public string name;
		public CardType type;
		public CardType type2;
		public CardRarity rarity;
		public ArrowSet arrowSet;
		public CardActivation activation;
		public int activationZ;
		public CardEffect effect;
		public int effectPower;
		public CardTarget target;
		public CardTargetOnly targetOnly;
		public int targetX;
		public bool randomTarget;
		public int comboBonus;
		public bool comboBonusWithZ;
		public bool protection;
		public bool invincible;
		public bool disableImmune;
		public bool removeImmune;
		public bool rotateImmune;
		public bool reviveImmune;
		public bool spellCard;
		public bool betaCard;
		public string gameSeries;

		/// <summary>
		/// Sort key for the symbols: the first symbol counts most.
		/// </summary>
		public int TypeVal
		{
			// For example, attack (2) with heal (4) gives 24. CardType has six values, so type2
			// stays below 10 and no two symbol pairs share a key.
			get { return (int)type * 10 + (int)type2; }
		}
	}

	public CardObj[] cards;
}
