/*
 * Resolves card effects and round results for the board game. activateEffect turns a card's
 * database entry into the integer codes that playerAction takes. The Generic*Projectile methods
 * spawn Projectile children of this object, and those shots change health or card state when they
 * land. Each spawner sets the shared wait counter, and existProjectiles and existFlyingProjectiles
 * report whether any shots remain. winRound updates the round markers and the win/lose banner, and
 * winGame chooses the next scene. Transfer and Restart pause play, then wait for the camera fade
 * before loading a level.
 */
using UnityEngine;
using System.Collections;

public partial class GameUpdate : MonoBehaviour {
	
	/// <summary>
	/// Returns true only when all of these hold: the card at slotA has no free arrows, at most one
	/// of the owner's other slots connects to it, that neighbour has no free arrows, and the
	/// neighbour links to no third card. With simulatePlaced, a neighbour needs two or more free
	/// arrows to clear the flag. Example: a neighbour with one free arrow clears it normally but
	/// not when simulated.
	/// </summary>
	private bool deadEnd(Card cardA, int slotA, bool simulatePlaced) {
		tempDeadEnd = true;
		if(freeArrows(cardA, slotA) > 0) tempDeadEnd = false;
		tempConnects = 0;
		for(int slot=0; slot < 9; slot++) {
			Card neighbour = boardCard[cardA.owner, slot];
			// A doesConnect result above -1 counts as a connection.
			if(slot != slotA && neighbour != null && doesConnect(cardA, slotA, neighbour, slot, false) > -1) {
				tempConnects++;
				if(!simulatePlaced && freeArrows(neighbour, neighbour.locationPlacement) > 0) tempDeadEnd = false;
				if(simulatePlaced && freeArrows(neighbour, neighbour.locationPlacement) > 1) tempDeadEnd = false;
				for(int other=0; other < 9; other++) {
					if(slot != other && other != slotA && boardCard[cardA.owner, other] != null && doesConnect(neighbour, slot, boardCard[cardA.owner, other], other, false) > -1) {
						// Any onward link from a neighbour pushes the count past 1, so the final
						// check clears the dead-end flag.
						tempConnects = 10;
					}
				}
			}
		}
		// Two or more direct connections also rule out a dead end.
		if(tempConnects > 1) tempDeadEnd = false;
		return tempDeadEnd;
	}
	
	/// <summary>
	/// Maps the card's CardData enums onto the integer codes playerAction expects, keeping some of
	/// them in shared effect* fields. info.target is one value, so at most one of
	/// effectTargetPlayer and effectTargetCard is set, and the other stays -1.
	/// </summary>
	private void activateEffect(Card card) {
		var info = cardDatabase.cards[card.cardID];
		
		effectOpponent = 0;
		// Owner 0 gets opponent 1; any other owner value gets opponent 0.
		if(card.owner == 0) effectOpponent = 1;
		
		effectTargetPlayer = -1;
		if(info.target == CardData.CardTarget.ownPlayer) effectTargetPlayer = 0;
		if(info.target == CardData.CardTarget.opponentPlayer) effectTargetPlayer = 1;
		if(info.target == CardData.CardTarget.anyPlayer) effectTargetPlayer = 2;
		
		effectTargetCard = -1;
		if(info.target == CardData.CardTarget.ownCards) effectTargetCard = 0;
		if(info.target == CardData.CardTarget.opponentCards) effectTargetCard = 1;
		if(info.target == CardData.CardTarget.anyCards) effectTargetCard = 2;
		if(info.target == CardData.CardTarget.selfCard) effectTargetCard = 3;
		
		// Type 2 is the default when targetOnly matches none of the listed values. Only idX fills
		// effectTargetX, which is otherwise 0.
		effectTargetCardType = 2;
		effectTargetX = 0;
		if(info.targetOnly == CardData.CardTargetOnly.live) effectTargetCardType = 0;
		if(info.targetOnly == CardData.CardTargetOnly.dead) effectTargetCardType = 1;
		if(info.targetOnly == CardData.CardTargetOnly.rotated) effectTargetCardType = 3;
		if(info.targetOnly == CardData.CardTargetOnly.idX) {
			effectTargetCardType = 4;
			effectTargetX = info.targetX;
		}
		if(info.targetOnly == CardData.CardTargetOnly.connected) effectTargetCardType = 5;
		
		// The code stays 0 when the effect matches none of the listed values.
		int effectType = 0;
		if(info.effect == CardData.CardEffect.atk) effectType = 1;
		if(info.effect == CardData.CardEffect.def) effectType = 2;
		if(info.effect == CardData.CardEffect.heal) effectType = 3;
		if(info.effect == CardData.CardEffect.remove) effectType = 4;
		if(info.effect == CardData.CardEffect.rotate) effectType = 5;
		
		playerAction(effectTargetPlayer, effectTargetCard, effectTargetCardType, effectTargetX, info.randomTarget, card.owner, card.locationPlacement, effectType, info.effectPower);
		// Spell cards are flagged for removal right after their action is issued; other cards
		// stay.
		if(info.spellCard) card.toBeRemoved = true;
	}
	
	/// <summary>
	/// targeted packs player and slot together. 0-8 are player 0's slots, 9 is player 0's health,
	/// and adding 10 selects player 1. For example, 13 is player 1's slot 3 and 19 is player 1's
	/// health.
	/// </summary>
	private void GenericAttackProjectile(Card caster, int targeted, int power, int speed) {
		Projectile shot = Instantiate(caster.commonProjectiles[0], caster.transform.position, Quaternion.identity) as Projectile;
		shot.master = this;
		shot.tutorial = false;
		if(Tutorial) shot.tutorial = true;
		shot.transform.parent = transform;
		shot.targetPlayer = 0;
		if(targeted > 9) {
			shot.targetPlayer = 1;
			targeted -= 10;
		}
		// A speed of 0 or less keeps the prefab's own moveSpeed.
		if(speed > 0) shot.moveSpeed = speed;
		if(targeted > -1 && targeted < 9) {
			Card victim = boardCard[shot.targetPlayer, targeted];
			if(victim == null) Debug.Log("ERROR: ATTACK WITH INVALID TARGET");
			shot.hitCard = victim;
			shot.targetPos = victim.transform.position;
			shot.hitArgument = targeted;
			shot.onHit = Projectile.HitType.cardkill;
			// Marking the victim disabled now keeps it out of the attackCard scan below. The
			// projectile calls DisableCard only when it lands.
			victim.disabled = true;
			for(int pl=0; pl < 2; pl++) {
				for(int slot=0; slot < 9; slot++) {
					// Each card with the attackCard activation is marked at most once, with
					// otherEffectUsed; FixedUpdate fires the marked cards once this action has resolved.
					if(boardCard[pl, slot] != null && !boardCard[pl, slot].disabled && !boardCard[pl, slot].otherEffectUsed && cardDatabase.cards[boardCard[pl, slot].cardID].activation == CardData.CardActivation.attackCard) {
						boardCard[pl, slot].otherEffectUsed = true;
						wait = 10;
					}
				}
			}
		}
		if(targeted == 9) {
			shot.targetPos = healthText[shot.targetPlayer].transform.position;
			// For a health hit, hitArgument carries the damage instead of a slot.
			shot.hitArgument = power;
			shot.onHit = Projectile.HitType.damage;
		}
		Sounds.Play("Gameplay_Attack_Projectile_Shoots", 1.0f, 1.0f, true);
		// This overwrites the wait of 10 set above, so every attack leaves wait at 100 until the
		// projectile replaces it on impact.
		wait = 100;
	}
	
	/// <summary>
	/// Always flies to a health display carrying negative damage, so the hit raises that player's
	/// health, which Projectile caps at 10. targeted only picks the player (above 9 is player 1)
	/// and is not reduced by 10.
	/// </summary>
	private void GenericDefenseProjectile(Card caster, int targeted, int power, int speed) {
		Projectile shot = Instantiate(caster.commonProjectiles[1], caster.transform.position, Quaternion.identity) as Projectile;
		shot.master = this;
		shot.tutorial = false;
		if(Tutorial) shot.tutorial = true;
		shot.transform.parent = transform;
		shot.targetPlayer = 0;
		if(targeted > 9) shot.targetPlayer = 1;
		shot.targetPos = healthText[shot.targetPlayer].transform.position;
		shot.hitArgument = -power;
		shot.onHit = Projectile.HitType.damage;
		if(speed > 0) shot.moveSpeed = speed;
		Sounds.Play("Gameplay_Gain_Defence_Flash_and_Shot", 1.0f, 0.25f, true);
		wait = 100;
	}
	
	private void GenericHealProjectile(Card caster, int targeted, int speed) {
		if(targeted < 10 && boardCard[0, targeted] == null) Debug.Log("ERROR: REVIVE WITH INVALID TARGET");
		if(targeted > 9 && boardCard[1, targeted-10] == null) Debug.Log("ERROR: REVIVE WITH INVALID TARGET");
		Projectile shot = Instantiate(caster.commonProjectiles[2], caster.transform.position, Quaternion.identity) as Projectile;
		shot.master = this;
		shot.tutorial = false;
		if(Tutorial) shot.tutorial = true;
		shot.transform.parent = transform;
		shot.targetPlayer = 0;
		if(targeted > 9) {
			shot.targetPlayer = 1;
			targeted -= 10;
		}
		// Uses the same player and slot encoding as GenericAttackProjectile, without the health
		// target.
		Card patient = boardCard[shot.targetPlayer, targeted];
		if(patient == null) Debug.Log("ERROR: REVIVE WITH INVALID TARGET");
		shot.hitCard = patient;
		shot.targetPos = patient.transform.position;
		shot.onHit = Projectile.HitType.cardheal;
		shot.hitArgument = targeted;
		if(speed > 0) shot.moveSpeed = speed;
		Sounds.Play("Gameplay_Gain_Defence_Flash_and_Shot", 1.0f, 0.25f, true);
		wait = 100;
	}
	
	private void shuffleDeck(int pl) {
		cardList = cards.GetComponentsInChildren<Card>(true);
		foreach(Card card in cardList) {
			// Random.Range with ints excludes the maximum, so each of the player's deck cards gets
			// a random ordering key from 10 to 99999. Inactive cards are included because of the
			// true argument.
			if(card.owner == pl && card.location == Card.CardLocation.deck) card.locationPlacement = Random.Range(10, 100000);
		}
	}
	
	/// <summary>
	/// Returns true while any active Projectile is a child of this object, including shots that
	/// have already hit and are waiting out their one-second destroy delay.
	/// </summary>
	private bool existProjectiles() {
		tempExistProj = false;
		projList = GetComponentsInChildren<Projectile>();
		if(projList.Length > 0) tempExistProj = true;
		return tempExistProj;
	}
	
	/// <summary>
	/// Unlike existProjectiles, ignores shots whose hasHit is set.
	/// </summary>
	private bool existFlyingProjectiles() {
		tempExistProj = false;
		projList = GetComponentsInChildren<Projectile>();
		foreach(Projectile proj in projList) {
			if(!proj.hasHit) tempExistProj = true;
		}
		return tempExistProj;
	}
	
	private void SetFocusText() {
		if(focusedCard != null) infoBox.SetCard(focusedCard.cardID);
	}
	
	/// <summary>
	/// Player 0 is the one addressed as "You". The cause values are 0 for health reaching 0, 1 for
	/// no cards left and 2 for a card that could not be placed. A win at turnCounter 5 unlocks both
	/// achievements.
	/// </summary>
	private void winRound(int winner, int cause) {
		if(winner == 0) {
			if(turnCounter < 9) Achievements.Unlock("WinEightTurns");
			if(turnCounter < 6) Achievements.Unlock("WinFiveTurns");
		}
		LastWinner = winner;
		if(winner == 0) {
			// Markers 0-2 belong to player 0 and 3-5 to player 1, so P2Rounds 1 lights
			// roundCounter[4]. After three wins the count still rises, but no marker lights.
			if(P1Rounds < 3) {
				Sprite counter = roundCounter[P1Rounds];
				counter.SetGfxFrame(1, false, false, true);
				ParticleSystem fx = Instantiate(miscFx[0], counter.transform.position, Quaternion.identity) as ParticleSystem;
				fx.transform.Translate(0, 0, -1.1f);
				Destroy(fx.gameObject, 2.0f);
			}
			P1Rounds++;
		}
		if(winner == 1) {
			if(P2Rounds < 3) {
				Sprite counter = roundCounter[3+P2Rounds];
				counter.SetGfxFrame(1, false, false, true);
				ParticleSystem fx = Instantiate(miscFx[0], counter.transform.position, Quaternion.identity) as ParticleSystem;
				fx.transform.Translate(0, 0, -1.1f);
				Destroy(fx.gameObject, 2.0f);
			}
			P2Rounds++;
		}
		// The banner frame is switched only for a loss, so a win shows whatever frame
		// WinLoseSprite already has.
		winWait = 400;
		if(winner == 0) {
			WinLose.transform.position = new Vector3(-8.0f, 1.3f, 0);
			if(cause == 0) WinLoseText.Write("Opponent health reached 0!", 1);
			if(cause == 1) WinLoseText.Write("Opponent had no more|cards to play!", 1);
			if(cause == 2) WinLoseText.Write("Opponent could not|place a card!", 1);
		}
		if(winner == 1) {
			WinLose.transform.position = new Vector3(-8.0f, 1.3f, 0);
			WinLoseSprite.SetGfxFrame(1, false, false, true);
			if(cause == 0) WinLoseText.Write("Your health reached 0!", 1);
			if(cause == 1) WinLoseText.Write("You had no more|cards to play!", 1);
			if(cause == 2) WinLoseText.Write("You could not|place a card!", 1);
		}
	}
	
	/// <summary>
	/// Outside the tutorial, a win opens the Booster scene in reward mode and adds a win. A loss
	/// adds a loss and returns to the location scene. The tutorial always returns there and leaves
	/// the stats unchanged.
	/// </summary>
	private void winGame(int winner) {
		LastWinner = -1;
		Room.AutoConversation = (winner == 0) ? WinConversation : LoseConversation;
		if(!Tutorial) {
			if(winner == 0) {
				BoosterController.Mode = BoosterController.EMode.Reward;
				StartCoroutine(Transfer("Booster"));
				Profile.Variables["Wins"]++;
			} else {
				Profile.Variables["Losses"]++;
				StartCoroutine(Transfer(DeckSelectController.LocationScene));
			}
		}
		if(Tutorial) StartCoroutine(Transfer(DeckSelectController.LocationScene));
	}
	
	public IEnumerator Restart() {
		// Music and ambiance survive the reload; AutoDestroyNext lets the new scene's
		// copies give way.
		DontDestroyOnLoad(GameObject.Find("Music").gameObject);
		DontDestroyOnLoad(GameObject.Find("Ambiance").gameObject);
		MusicPlayer.AutoDestroyNext = true;
		AmbiancePlayer.AutoDestroyNext = true;
		ignoreNextMusicPlay = true;
		pause = true;
		
		// The fader callback clears isFading. The loop yields one frame at a time until then, so
		// the reload starts only after the fade-out finishes.
		bool isFading = true;
		Camera.main.GetComponent<CameraFader>().OnlyCameraFadeOut(() => { isFading = false; });
		while(isFading) yield return null;
		
		Services.LoadLevel(Application.loadedLevelName);
	}
	
	public IEnumerator Transfer(string location) {
		// timeScale is reset to 1 so the fade and Time.deltaTime run at normal speed even if play
		// was slowed or stopped.
		Time.timeScale = 1.0f;
		pause = true;
		
		bool isFading = true;
		Camera.main.GetComponent<CameraFader>().FadeOut(() => { isFading = false; });
		
		AudioSource music = GameObject.Find("Music").gameObject.GetComponent<AudioSource>();
		AudioSource ambiance = GameObject.Find("Ambiance").gameObject.GetComponent<AudioSource>();
		float musicVolume = music.volume;
		float ambianceVolume = ambiance.volume;
		float fadeTime = 0.4f;
		// Volumes fall linearly over fadeTime. For example, after 0.1 s of 0.4 s, t is 0.75 and a
		// volume of 0.8 plays at 0.6. Mathf.Lerp clamps t, so once remaining goes negative the
		// volumes stay at 0 until the camera fade ends.
		float remaining = fadeTime;
		while(isFading) {
			remaining -= Time.deltaTime;
			music.volume = Mathf.Lerp(0, musicVolume, remaining / fadeTime);
			ambiance.volume = Mathf.Lerp(0, ambianceVolume, remaining / fadeTime);
			yield return null;
		}
		
		// Unlike Restart, the audio objects are destroyed rather than kept, so they do not carry
		// over into the next scene.
		Destroy(GameObject.Find("Music").gameObject);
		Destroy(GameObject.Find("Ambiance").gameObject);
		Services.LoadLevel(location);
	}
}
