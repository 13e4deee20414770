/*
 * Holds plain data and no logic: a serialized array of battle entries. Each entry names its music,
 * ambiance, background, board number and deck, picks its AI settings from the enums above, and
 * lists tactic rows. The enums only limit which choices those fields can take.
 */
using UnityEngine;

/// <summary>
/// The battle table, looked up by name: the opponent's deck, AI settings, board and sounds.
/// </summary>
public class BattleData : MonoBehaviour
{
	public enum AiType { dumb, smart }
	public enum AiPrefer { attack, defense, heal, neutral, arrows, effects }
	public enum AiQuirks { avoidCenterPlus, avoidCenterSlot, preferAtkCards, preferAtkPlayers }
	public enum AiTrinity { attack, defense, revive }
	public enum AiPosition { random, center, top, bottom, left, right, topLeft, topRight, bottomLeft, bottomRight }
	public enum AiCondition { random, hasDeadCards, hasManyDeadCards, hasHighDeck, hasLowDeck, noSuchCardOut, oppHasLiveCards }
	public enum AiCardSituation { noCards, fewCards, mediumCards, manyCards }
	public enum AiHealth { low, mid, high }

	/// <summary>
	/// Serializable lets Unity save these nested rows inside the component and edit them in the
	/// inspector; without it the battle and tactic arrays would not persist.
	/// </summary>
	[System.Serializable]
	public class TacticObj
	{
		public int card;
		public AiPosition placement;
		public AiCondition whenCondition;
		public AiHealth whenOwnHealth;
		public AiHealth whenOpponentHealth;
		public AiCardSituation whenOwnBoard;
		public AiCardSituation whenOpponentBoard;
		public int priority;
		public int randomPriorityBonus;
		public int connectionPrioAdd;
	}

	[System.Serializable]
	public class BattleObj
	{
		public string name;
		public string music;
		public string ambiance;
		public string background;
		public int board;
		public string deck;
		public bool noShuffle;
		public AiType ai;
		public AiPrefer aiPrefers;
		public AiQuirks aiQuirk;
		public int favoriteCard;
		public int hatedCard;
		public AiTrinity preferTrinity;
		public bool noRandom;
		public TacticObj[] tactic;
	}

	public BattleObj[] battle;
}
