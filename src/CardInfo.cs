/*
 * Fills a card detail panel from the card's entry in cardDatabase. SetCard plays the panel
 * animation, then writes four text fields: infoText[0] a rarity frame description, infoText[3] the
 * series heading, infoText[2] the combo icons and infoText[1] the effect description. It also sets
 * franchisePic to a frame chosen by the card's gameSeries string. The effect text is assembled in
 * two halves, an activation clause ending in ", " followed by a lower-case effect clause, each
 * picked by comparing enum fields in turn.
 */
using UnityEngine;

public class CardInfo : MonoBehaviour
{
	/// <summary>
	/// Indexed 0 to 3 by SetCard, so the array needs at least four MeshText entries; each index has
	/// a fixed role in the panel.
	/// </summary>
	public MeshText[] infoText;
	/// <summary>
	/// Receives a frame index chosen from the card's gameSeries; only the first SetGfxFrame
	/// argument varies across the calls in SetCard.
	/// </summary>
	public Sprite franchisePic;
	/// <summary>
	/// SetCard indexes cards by card ID, and also by activationZ and targetX when naming another
	/// card, so those fields must hold valid indexes into the same array.
	/// </summary>
	public CardData cardDatabase;
	
	private void Start()
	{
	}
	
	private void Update()
	{
	}
	
	/// <summary>
	/// Builds every panel text for one card. cardID must be a valid index into cardDatabase.cards;
	/// -1 or below still plays the MoreInfo animation but returns before any text or frame is
	/// changed, leaving the previous contents. The ifs are independent rather than else-if chains,
	/// so a field value that matches no branch simply adds nothing.
	/// </summary>
	public void SetCard(int cardID)
	{
		GetComponentInChildren<Animation>().Play("MoreInfo");
		if (cardID <= -1)
		{
			return;
		}
		// Rarity selects the frame description; these four comparisons are exclusive since they
		// test one enum field.
		if (cardDatabase.cards[cardID].rarity == CardData.CardRarity.common)
		{
			infoText[0].Write("(Beige frame)|Common card -|Players may have|up to 5 copies of|this card in a deck.", 1f);
		}
		if (cardDatabase.cards[cardID].rarity == CardData.CardRarity.uncommon)
		{
			infoText[0].Write("(Pink frame)|Uncommon card -|Players may have|up to 3 copies of|this card in a deck.", 1f);
		}
		if (cardDatabase.cards[cardID].rarity == CardData.CardRarity.rare)
		{
			infoText[0].Write("(Gold frame)|Rare card -|Players may have|only 1 copy of this|card in a deck.", 1f);
		}
		if (cardDatabase.cards[cardID].rarity == CardData.CardRarity.legendary)
		{
			infoText[0].Write("(Rainbow frame)|Legendary card -|Players may have|only 1 copy of this|card in a deck.", 1f);
		}
		// The beta check runs after the rarity checks, so for a beta card its Write call comes
		// after the rarity one on the same infoText[0] field.
		if (cardDatabase.cards[cardID].betaCard)
		{
			infoText[0].Write("(Ugly frame)|Beta card -|Players may have|up to 5 copies of|this card in a deck.", 1f);
		}
		// infoText[3] gets the "Game Series" heading for every series except Combined, which gets
		// its own label; the two conditions are complements, so exactly one Write happens.
		if (cardDatabase.cards[cardID].gameSeries != "Combined")
		{
			infoText[3].Write("Game Series", 1f);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Combined")
		{
			infoText[3].Write("(Combined Card)", 1f);
		}
		// Each recognised gameSeries string maps to one franchisePic frame index, and two strings
		// share frame 1. Matching is exact, case-sensitive string equality; a string that matches
		// none of these leaves franchisePic untouched by this method.
		if (cardDatabase.cards[cardID].gameSeries == "Ittle Dew")
		{
			franchisePic.SetGfxFrame(0, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Healthy Weapon")
		{
			franchisePic.SetGfxFrame(1, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Healthy Weapon Nidworld")
		{
			franchisePic.SetGfxFrame(1, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Bunibon")
		{
			franchisePic.SetGfxFrame(2, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Space Hunk")
		{
			franchisePic.SetGfxFrame(3, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Hero")
		{
			franchisePic.SetGfxFrame(4, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Iji")
		{
			franchisePic.SetGfxFrame(5, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Garden Gnome Carnage")
		{
			franchisePic.SetGfxFrame(6, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Bob Came in Pieces")
		{
			franchisePic.SetGfxFrame(7, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Muri")
		{
			franchisePic.SetGfxFrame(8, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Magical Fisher Agnes")
		{
			franchisePic.SetGfxFrame(9, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Castle of Elite")
		{
			franchisePic.SetGfxFrame(10, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Bromancing Saga 2")
		{
			franchisePic.SetGfxFrame(11, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Hype Snake")
		{
			franchisePic.SetGfxFrame(12, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Paranoid Fish & Apathetic Frog")
		{
			franchisePic.SetGfxFrame(13, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Really Shooter")
		{
			franchisePic.SetGfxFrame(14, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Combined")
		{
			franchisePic.SetGfxFrame(15, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Haku no Tsuri")
		{
			franchisePic.SetGfxFrame(17, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Beta")
		{
			franchisePic.SetGfxFrame(18, false, false, true);
		}
		if (cardDatabase.cards[cardID].gameSeries == "Princess Remedy")
		{
			franchisePic.SetGfxFrame(19, false, false, true);
		}
		// The icons text starts with the primary type name; heal is shown as Revive and defend as
		// Defense.
		string text = "(Card icons)|";
		if (cardDatabase.cards[cardID].type == CardData.CardType.none)
		{
			text += "None";
		}
		if (cardDatabase.cards[cardID].type == CardData.CardType.neutral)
		{
			text += "Neutral";
		}
		if (cardDatabase.cards[cardID].type == CardData.CardType.attack)
		{
			text += "Attack";
		}
		if (cardDatabase.cards[cardID].type == CardData.CardType.defend)
		{
			text += "Defense";
		}
		if (cardDatabase.cards[cardID].type == CardData.CardType.heal)
		{
			text += "Revive";
		}
		// type2 adds a second icon name only when it is not none, since none has no branch here.
		// Example: type attack with type2 defend gives "(Card icons)|Attack + Defense" before the
		// combo hint.
		if (cardDatabase.cards[cardID].type2 == CardData.CardType.neutral)
		{
			text += " + Neutral";
		}
		if (cardDatabase.cards[cardID].type2 == CardData.CardType.attack)
		{
			text += " + Attack";
		}
		if (cardDatabase.cards[cardID].type2 == CardData.CardType.defend)
		{
			text += " + Defense";
		}
		if (cardDatabase.cards[cardID].type2 == CardData.CardType.heal)
		{
			text += " + Revive";
		}
		// Any type other than none gets the combo hint, and none gets the no-combo hint.
		if (cardDatabase.cards[cardID].type != CardData.CardType.none)
		{
			text += "||Connect 3 icons of any type to create a combo.";
		}
		if (cardDatabase.cards[cardID].type == CardData.CardType.none)
		{
			text += "||This card doesn't contribute to creating a combo.";
		}
		// The icons text is complete here; text is then reused, starting over, for the effects
		// description.
		infoText[2].Write(text, 1f);
		text = "(Card effects)|";
		// Each flag line stands alone and ends with its own separator, so any combination of these
		// flags can be listed, always in this order.
		if (cardDatabase.cards[cardID].disableImmune)
		{
			text += "This card cannot be disabled by attacks or otherwise.||";
		}
		if (cardDatabase.cards[cardID].removeImmune)
		{
			text += "This card cannot be removed from play except by combos.||";
		}
		if (cardDatabase.cards[cardID].rotateImmune)
		{
			text += "This card cannot be rotated.||";
		}
		if (cardDatabase.cards[cardID].reviveImmune)
		{
			text += "This card cannot be revived by any means.||";
		}
		if (cardDatabase.cards[cardID].invincible)
		{
			text += "This card cannot be the directly targeted by the opponent, but can still be randomly targeted.||";
		}
		if (cardDatabase.cards[cardID].protection)
		{
			text += "As long as this card is enabled, its owner cannot be damaged by attacks.|";
		}
		// The standalone combo-bonus line is used only when comboBonusWithZ is false; with it true
		// the bonus is described inside the chainedWithZ clause below. Only attack and defend
		// types produce a line, so a bonus on another type is not described.
		if (cardDatabase.cards[cardID].comboBonus > 0 && !cardDatabase.cards[cardID].comboBonusWithZ)
		{
			if (cardDatabase.cards[cardID].type == CardData.CardType.attack)
			{
				text += "When part of an Attack Combo, this card does " + cardDatabase.cards[cardID].comboBonus + " extra damage.||";
			}
			if (cardDatabase.cards[cardID].type == CardData.CardType.defend)
			{
				text += "When part of a Defend Combo, this card gives " + cardDatabase.cards[cardID].comboBonus + " extra defense.||";
			}
		}
		// Each activation value appends the opening half of a sentence ending in ", "; the effect
		// section below supplies the rest. Example: activation place with effect def, target
		// ownPlayer, effectPower 2 gives "When this card is placed on the board, this card gives 2
		// defense to its owner."
		if (cardDatabase.cards[cardID].activation != CardData.CardActivation.none)
		{
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.place)
			{
				text += "When this card is placed on the board, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.combo)
			{
				text += "When this card is part of any type of Combo, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.killed)
			{
				text += "When this card becomes disabled by an attack or otherwise, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.beforeAction)
			{
				text += "Each turn before its owner places a card, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.afterAction)
			{
				text += "Each turn after its owner has placed a card, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.atkCombo)
			{
				text += "When this card is part of an Attack Combo, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.defCombo)
			{
				text += "When this card is part of a Defense Combo, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.healCombo)
			{
				text += "When this card is part of a Revive Combo, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.comboWithZ)
			{
				text += "When this card is part of any Combo together with a ";
				// activationZ is an index into the same cards array, used to name the partner
				// card; for example activationZ 12 inserts cards[12].name.
				text = text + cardDatabase.cards[cardDatabase.cards[cardID].activationZ].name + " card, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.chainedWithZ)
			{
				// For chainedWithZ, comboBonusWithZ picks the wording: "comboed together with"
				// when the bonus depends on the partner, otherwise "placed chained with".
				if (cardDatabase.cards[cardID].comboBonusWithZ)
				{
					text += "When comboed together with a ";
				}
				if (!cardDatabase.cards[cardID].comboBonusWithZ)
				{
					text += "When placed chained with a ";
				}
				text = text + cardDatabase.cards[cardDatabase.cards[cardID].activationZ].name + " card, ";
				// With comboBonusWithZ set and a positive comboBonus, the bonus finishes the
				// sentence here; the effect section can still append further text after it.
				if (cardDatabase.cards[cardID].comboBonus > 0 && cardDatabase.cards[cardID].comboBonusWithZ)
				{
					if (cardDatabase.cards[cardID].type == CardData.CardType.attack)
					{
						text = text + "this card does " + cardDatabase.cards[cardID].comboBonus + " extra damage.";
					}
					if (cardDatabase.cards[cardID].type == CardData.CardType.defend)
					{
						text = text + "this card gives " + cardDatabase.cards[cardID].comboBonus + " extra defense.";
					}
				}
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.attackCard)
			{
				text += "When an attack is launched against any card on the boards, ";
			}
			if (cardDatabase.cards[cardID].activation == CardData.CardActivation.attackOpponent)
			{
				text += "When an attack is launched against the opponent's defense, ";
			}
		}
		// Effects whose wording depends on the target enter this block; a selfCard target gets a
		// fixed phrase, while ownCards, opponentCards or anyCards build a phrase from verb,
		// qualifiers and owner.
		if (cardDatabase.cards[cardID].effect == CardData.CardEffect.atk || cardDatabase.cards[cardID].effect == CardData.CardEffect.heal || cardDatabase.cards[cardID].effect == CardData.CardEffect.remove || cardDatabase.cards[cardID].effect == CardData.CardEffect.rotate || cardDatabase.cards[cardID].effect == CardData.CardEffect.kill || cardDatabase.cards[cardID].effect == CardData.CardEffect.movePatrolX || cardDatabase.cards[cardID].effect == CardData.CardEffect.movePatrolY || cardDatabase.cards[cardID].effect == CardData.CardEffect.comboStay || cardDatabase.cards[cardID].effect == CardData.CardEffect.randomMove)
		{
			// For atk with player targets, effectPower is the damage; anyPlayer is split by
			// randomTarget into the owner's choice or a random player.
			if (cardDatabase.cards[cardID].effect == CardData.CardEffect.atk)
			{
				if (cardDatabase.cards[cardID].target == CardData.CardTarget.ownPlayer)
				{
					text = text + "this card attacks its owner's defense with " + cardDatabase.cards[cardID].effectPower + " damage.";
				}
				if (cardDatabase.cards[cardID].target == CardData.CardTarget.opponentPlayer)
				{
					text = text + "this card attacks the opponent's defense with " + cardDatabase.cards[cardID].effectPower + " damage.";
				}
				if (cardDatabase.cards[cardID].target == CardData.CardTarget.anyPlayer && !cardDatabase.cards[cardID].randomTarget)
				{
					text = text + "this card attacks a player of the card owner's choice with " + cardDatabase.cards[cardID].effectPower + " damage.";
				}
				if (cardDatabase.cards[cardID].target == CardData.CardTarget.anyPlayer && cardDatabase.cards[cardID].randomTarget)
				{
					text = text + "this card attacks a random player with " + cardDatabase.cards[cardID].effectPower + " damage.";
				}
			}
			// Each selfCard phrase requires both the effect and the selfCard target to match.
			if (cardDatabase.cards[cardID].effect == CardData.CardEffect.heal && cardDatabase.cards[cardID].target == CardData.CardTarget.selfCard)
			{
				text += "this card is revived.";
			}
			if (cardDatabase.cards[cardID].effect == CardData.CardEffect.remove && cardDatabase.cards[cardID].target == CardData.CardTarget.selfCard)
			{
				text += "this card is removed from play.";
			}
			if (cardDatabase.cards[cardID].effect == CardData.CardEffect.rotate && cardDatabase.cards[cardID].target == CardData.CardTarget.selfCard)
			{
				text += "this card is rotated.";
			}
			if (cardDatabase.cards[cardID].effect == CardData.CardEffect.kill && cardDatabase.cards[cardID].target == CardData.CardTarget.selfCard)
			{
				text += "this card is disabled.";
			}
			if (cardDatabase.cards[cardID].effect == CardData.CardEffect.movePatrolX && cardDatabase.cards[cardID].target == CardData.CardTarget.selfCard)
			{
				text += "this card moves horizontally. First step is always to the right. If the card's path is blocked, it starts going in the opposite direction.";
			}
			if (cardDatabase.cards[cardID].effect == CardData.CardEffect.movePatrolY && cardDatabase.cards[cardID].target == CardData.CardTarget.selfCard)
			{
				text += "this card moves vertically. First step is always downward. If the card's path is blocked, it starts going in the opposite direction.";
			}
			if (cardDatabase.cards[cardID].effect == CardData.CardEffect.comboStay && cardDatabase.cards[cardID].target == CardData.CardTarget.selfCard)
			{
				text += "this card is not removed from play like it usually would be.";
			}
			if (cardDatabase.cards[cardID].effect == CardData.CardEffect.randomMove && cardDatabase.cards[cardID].target == CardData.CardTarget.selfCard)
			{
				text += "this card is moved to a random, empty position on the board.";
			}
			// The card-group phrase is built in three parts: a verb for the effect, optional
			// qualifiers (random, then the targetOnly filter), then the owner ending chosen by
			// randomTarget and target. Example: remove, opponentCards, randomTarget true,
			// targetOnly live gives "this card removes from play a random enabled opponent card."
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.ownCards || cardDatabase.cards[cardID].target == CardData.CardTarget.opponentCards || cardDatabase.cards[cardID].target == CardData.CardTarget.anyCards)
			{
				if (cardDatabase.cards[cardID].effect == CardData.CardEffect.atk)
				{
					text += "this card disables a ";
				}
				if (cardDatabase.cards[cardID].effect == CardData.CardEffect.heal)
				{
					text += "this card revives a ";
				}
				if (cardDatabase.cards[cardID].effect == CardData.CardEffect.remove)
				{
					text += "this card removes from play a ";
				}
				if (cardDatabase.cards[cardID].effect == CardData.CardEffect.rotate)
				{
					text += "this card rotates a ";
				}
				if (cardDatabase.cards[cardID].effect == CardData.CardEffect.randomMove)
				{
					text += "this card randomly moves a ";
				}
				if (cardDatabase.cards[cardID].effect == CardData.CardEffect.comboStay)
				{
					text += "this card allows another card to stay after a Combo, a ";
				}
				if (cardDatabase.cards[cardID].randomTarget)
				{
					text += "random ";
				}
				if (cardDatabase.cards[cardID].targetOnly == CardData.CardTargetOnly.live)
				{
					text += "enabled ";
				}
				if (cardDatabase.cards[cardID].targetOnly == CardData.CardTargetOnly.dead)
				{
					text += "disabled ";
				}
				if (cardDatabase.cards[cardID].targetOnly == CardData.CardTargetOnly.rotated)
				{
					text += "rotated ";
				}
				// For idX, targetX is an index into cards whose name is inserted, as with
				// activationZ above.
				if (cardDatabase.cards[cardID].targetOnly == CardData.CardTargetOnly.idX)
				{
					text = text + cardDatabase.cards[cardDatabase.cards[cardID].targetX].name + " card of ";
				}
				if (cardDatabase.cards[cardID].targetOnly == CardData.CardTargetOnly.connected)
				{
					text += "connected (to this card) ";
				}
				if (cardDatabase.cards[cardID].randomTarget)
				{
					if (cardDatabase.cards[cardID].target == CardData.CardTarget.ownCards)
					{
						text += "own card.";
					}
					if (cardDatabase.cards[cardID].target == CardData.CardTarget.opponentCards)
					{
						text += "opponent card.";
					}
					if (cardDatabase.cards[cardID].target == CardData.CardTarget.anyCards)
					{
						text += "card belonging to any player.";
					}
				}
				if (!cardDatabase.cards[cardID].randomTarget)
				{
					if (cardDatabase.cards[cardID].target == CardData.CardTarget.ownCards)
					{
						text += "own card of your choice.";
					}
					if (cardDatabase.cards[cardID].target == CardData.CardTarget.opponentCards)
					{
						text += "opponent card of your choice.";
					}
					if (cardDatabase.cards[cardID].target == CardData.CardTarget.anyCards)
					{
						text += "card of your choice belonging to any player.";
					}
				}
			}
		}
		// For def, effectPower is the defense amount and the target picks the receiving player,
		// with anyPlayer split by randomTarget.
		if (cardDatabase.cards[cardID].effect == CardData.CardEffect.def)
		{
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.ownPlayer)
			{
				text = text + "this card gives " + cardDatabase.cards[cardID].effectPower + " defense to its owner.";
			}
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.opponentPlayer)
			{
				text = text + "this card gives " + cardDatabase.cards[cardID].effectPower + " defense to the opponent.";
			}
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.anyPlayer && !cardDatabase.cards[cardID].randomTarget)
			{
				text = text + "this card gives " + cardDatabase.cards[cardID].effectPower + " defense to a player of your choice.";
			}
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.anyPlayer && cardDatabase.cards[cardID].randomTarget)
			{
				text = text + "this card gives " + cardDatabase.cards[cardID].effectPower + " defense to a random player.";
			}
		}
		if (cardDatabase.cards[cardID].effect == CardData.CardEffect.replaceHand)
		{
			// Here targetX is a flag rather than a card index: 0 takes the bottom five cards, 1
			// the top five, and any other value adds no text.
			if (cardDatabase.cards[cardID].targetX == 0)
			{
				text += "discard and replace your hand with the bottom five cards in your deck.";
			}
			if (cardDatabase.cards[cardID].targetX == 1)
			{
				text += "discard and replace your hand with the top five cards in your deck.";
			}
		}
		// healAll and allCardsToDef have fixed wording that ignores target and effectPower.
		if (cardDatabase.cards[cardID].effect == CardData.CardEffect.healAll)
		{
			text += "all your disabled cards are revived.";
		}
		if (cardDatabase.cards[cardID].effect == CardData.CardEffect.allCardsToDef)
		{
			text += "remove all the cards on your own board from play, and gain 1 defense for each card removed.";
		}
		// removeAll and rotateAll are described only for ownPlayer and opponentPlayer targets;
		// other targets add nothing.
		if (cardDatabase.cards[cardID].effect == CardData.CardEffect.removeAll)
		{
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.ownPlayer)
			{
				text += "remove all of your own cards from play.";
			}
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.opponentPlayer)
			{
				text += "remove all of your opponent cards from play.";
			}
		}
		if (cardDatabase.cards[cardID].effect == CardData.CardEffect.rotateAll)
		{
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.ownPlayer)
			{
				text += "rotate all of your own cards in play.";
			}
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.opponentPlayer)
			{
				text += "rotate all of the opponents cards in play.";
			}
		}
		// For discard, effectPower is the number of cards removed from the chosen deck.
		if (cardDatabase.cards[cardID].effect == CardData.CardEffect.discard)
		{
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.ownPlayer)
			{
				text = text + "remove " + cardDatabase.cards[cardID].effectPower + " cards from the deck of this cards' owner.";
			}
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.opponentPlayer)
			{
				text = text + "remove " + cardDatabase.cards[cardID].effectPower + " cards from the deck of the opponent.";
			}
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.anyPlayer && !cardDatabase.cards[cardID].randomTarget)
			{
				text = text + "remove " + cardDatabase.cards[cardID].effectPower + " cards from the deck of a player of your choice.";
			}
			if (cardDatabase.cards[cardID].target == CardData.CardTarget.anyPlayer && cardDatabase.cards[cardID].randomTarget)
			{
				text = text + "remove " + cardDatabase.cards[cardID].effectPower + " cards from the deck of a random player.";
			}
		}
		// The spell trailer is appended last, after all activation and effect text, before the
		// whole description goes to infoText[1].
		if (cardDatabase.cards[cardID].spellCard)
		{
			text += "|After this card has activated its effect, it is removed from play.";
		}
		infoText[1].Write(text, 1f);
	}
}
