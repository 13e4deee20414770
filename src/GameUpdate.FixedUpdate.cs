/*
 * Runs one physics step of a two-player card battle: it slides the dialog boxes, handles the exit
 * dialog and the opening coin toss, advances the turn state machine held in turnState, turns mouse
 * raycasts into hover, drag, focus and target picks, and scripts the tutorial. It then recounts
 * hands and decks, lets the computer player choose a card, slot, tie-break type or target, moves
 * every card toward its place, and rebuilds the combo groups from arrow links. Next it resolves a
 * picked target for a combo or card effect and checks for the end of a round or game. The sections
 * share state through fields of the partial GameUpdate class, chiefly wait, stateDone, stateTime
 * and chosenSlot, and their order matters. Card arrivals set the flags that let turnState advance
 * on the next step, and combo groups are rebuilt each step before turnState 3 reads them.
 */
using System.Linq;
using UnityEngine;

public partial class GameUpdate : MonoBehaviour
{
	/// <summary>
	/// Unity calls FixedUpdate once per fixed timestep, so the counters here (wait, coinWait,
	/// stateTime, focusTime, mouseTime, tutorialTimer, winWait) count physics steps, not rendered
	/// frames.
	/// </summary>
	void FixedUpdate ()
	{

		// The exit box slides down one unit per step until its y is at or below 2, and back up
		// toward 21 when hidden; going from 21 to 2 takes 19 steps.
		if (showExitBox)
		{
			if (exitBox.transform.position.y>2f)
				exitBox.transform.Translate(0f,-1f,0f);
		}

		if (!showExitBox)
		{
			if (exitBox.transform.position.y<21f)
				exitBox.transform.Translate(0f,1f,0f);
		}

		if (showExitBox)
		{
			// Exit-dialog clicks are read from their own ray through all colliders within 1000
			// units of the pointer. This happens before the pause check below, so the dialog still
			// answers while pause is set.
			Ray exitRay=Camera.main.ScreenPointToRay(Input.mousePosition);
	
			RaycastHit[] exitHits=Physics.RaycastAll(exitRay,1000);
	
			foreach (var hit in exitHits.Select((item,index) => new {item,index}))
			{
				// Because && binds tighter than ||, pressedBack alone closes the dialog without a
				// NoButton hit. It is still read inside this loop, so some collider must lie under
				// the pointer for the back press to count.
				if ((pressedBack)||(Input.GetMouseButton(0))&&(hit.item.collider.gameObject.name=="NoButton"))
				{
					showExitBox=false;
					pause=false;
					pressedBack=false;
				}

				// Confirming the exit ends the match through winGame(1), the same call made
				// further down when P2Rounds reaches RoundsToWin.
				if ((Input.GetMouseButton(0))&&(hit.item.collider.gameObject.name=="YesButton"))
				{
					showExitBox=false;
					pause=false;
					winGame(1);
				}
			}
		}

		// The coin toss runs while coinWait counts down: pause is forced on each step, so nothing
		// after the pause check runs, and pause is released when the count reaches 0.
		if (coinWait>0)
		{
			pause=true;
			coinWait--;

			if (coinWait==115)
			{
				// The looping spin sound starts at 115 and is kept in spinSound so the lock step
				// below can stop it.
				spinSound=Sounds.Play("Gameplay_Coin_Spin_Loop",true,1f,0f);
			}

			if (coinWait==0)
			{
				pause=false;
			}
			
			// Once the count is below 60 the coin may lock, but only on a step where its current
			// animation frame value is 0 or 11. Any other frame lets it spin on, so the exact stop
			// depends on where the animation is.
			if ((coinWait<60)&&(!CoinFlip.stopped))
			{
				if ((CoinFlip.animations[CoinFlip.anim].frames[CoinFlip.frame]==0)||(CoinFlip.animations[CoinFlip.anim].frames[CoinFlip.frame]==11))
				{
					CoinFlip.Stop();
					// The lock burst is miscFx[1], moved 1.1 units toward negative z from the coin
					// and destroyed after 2 seconds.
					ParticleSystem fx=UnityEngine.Object.Instantiate(miscFx[1],CoinFlip.transform.position,Quaternion.identity) as ParticleSystem;
					fx.transform.Translate(0f,0f,-1.1f);
					Destroy(fx.gameObject,2f);
					spinSound.Stop();
					Sounds.Play("Gameplay_Coin_Lock_After_Spin",false,1f,0f);

					// Frame value 0 gives the first turn to player 0, and 11 gives it to player 1.
					if (CoinFlip.animations[CoinFlip.anim].frames[CoinFlip.frame]==0)
					{
						playerTurn=0;
					}

					if (CoinFlip.animations[CoinFlip.anim].frames[CoinFlip.frame]==11)
					{
						playerTurn=1;
					}

					// turnCounter starts at 1 when player 0 opens. The turn change further down
					// adds one each time play returns to player 0.
					if (playerTurn==0)
					{
						turnCounter=1;
					}
				}
			}
		}

		// While paused, for example by the exit dialog or the coin toss, the rest of the step is
		// skipped: no state changes, input, card movement or end checks.
		if (pause)
		{
			return;
		}

		// wait is the general delay counter. Effects and placements below set it, and the state
		// machine and several effect steps only act while it is below 1.
		if (wait>0)
		{
			wait--;
		}

		if (winWait>0)
		{
			// During a round-end countdown wait is pinned at 100, which freezes the state machine
			// and every step gated on wait.
			wait=100;
		}

		if (wait<1)
		{
			// stateTime counts steps spent in the current turnState and is capped at 1000.
			if (stateTime<1000)
			{
				stateTime=stateTime+1;
			}

			// State 0 runs start-of-turn effects. It ends once the slot walk further down has
			// moved chosenSlot past 8, and the draw flags are cleared for state 1.
			if ((turnState==0)&&(chosenSlot>8))
			{
				outOfCards=false;
				stateDone=false;
				turnState=1;
				drawnCards=false;
				stateTime=0;
			}

			// State 1 is the draw. It moves to placement (state 2) only after drawnCards is set
			// and more than 40 steps have passed. chosenCombo and placeEffectProcessed are cleared
			// so the placement and the combo stage start fresh.
			if ((turnState==1)&&(drawnCards)&&(stateTime>40))
			{
				stateDone=false;
				turnState=2;
				stateTime=0;
				chosenCombo=-1;
				placeEffectProcessed=false;
			}

			// Placement ends only when a card has been put down (stateDone), any focus display has
			// run out, the card's arrival has been processed (placeEffectProcessed) and
			// existProjectiles returns false. Without these tests the combo check could run on a
			// board that is still changing.
			if ((turnState==2)&&(stateDone)&&(focusTime<1)&&(placeEffectProcessed)&&(!existProjectiles()))
			{
				stateDone=false;
				turnState=3;
				stateTime=0;
			}

			// State 3 waits more than 20 steps and for any target pick or tie-break box to finish.
			// It then either passes the turn, when no combo was chosen, or goes to the
			// combo-effect stage (state 4) with chosenCombo set by the combo scan near the end of
			// the method.
			if ((turnState==3)&&(stateTime>20)&&(!waitForTarget)&&(!showTrinityBox))
			{
				if (chosenCombo<0)
				{
					stateDone=false;
					playerTurn=playerTurn+1;

					// Two seats: player 1 wraps back to player 0.
					if (playerTurn>1)
					{
						playerTurn=0;
					}

					turnState=0;
					stateTime=0;
					chosenSlot=0;
					outOfCards=false;

					if (playerTurn==0)
					{
						turnCounter=turnCounter+1;
					}
				}

				if (chosenCombo>-1)
				{
					stateDone=false;
					turnState=4;
					stateTime=0;
					// chosenSlot is reset so state 4 can walk slots 0 to 8 for combo-triggered
					// effects.
					chosenSlot=0;
				}
			}

			// State 4 ends once its slot walk passes 8; state 5 then performs the combo's action.
			if ((turnState==4)&&(chosenSlot>8)&&(!waitForTarget)&&(!showTrinityBox))
			{
				stateDone=false;
				turnState=5;
				stateTime=0;
			}

			// After the action resolves, play returns to state 3 with chosenCombo cleared, so
			// another qualifying group on the board can be resolved in the same turn. When the
			// scan finds none, state 3 passes the turn.
			if ((turnState==5)&&(stateDone)&&(!waitForTarget)&&(!showTrinityBox))
			{
				stateDone=false;
				turnState=3;
				stateTime=0;
				chosenCombo=-1;
			}
		}

		// In the tutorial, tutorialBlock is recomputed each step from tutorialState. It is true
		// for the states that show a message and wait for a click (0 to 3, 6, 8 to 10, 13 to 15)
		// and false for 4, 5, 7, 11 and 12, where the player plays cards. A blocked step ignores
		// card, slot and target input below.
		if (Tutorial)
		{
			if (tutorialState==0)
			{
				tutorialBlock=true;
			}

			if (tutorialState==1)
			{
				tutorialBlock=true;
			}

			if (tutorialState==2)
			{
				tutorialBlock=true;
			}

			if (tutorialState==3)
			{
				tutorialBlock=true;
			}

			if ((tutorialState==4))
			{
				tutorialBlock=false;
			}

			if ((tutorialState==5))
			{
				tutorialBlock=false;
			}

			if ((tutorialState==6))
			{
				tutorialBlock=true;
			}

			if ((tutorialState==7))
			{
				tutorialBlock=false;
			}

			if (tutorialState==8)
			{
				tutorialBlock=true;
			}

			if (tutorialState==9)
			{
				tutorialBlock=true;
			}

			if (tutorialState==10)
			{
				tutorialBlock=true;
			}

			if ((tutorialState==11))
			{
				tutorialBlock=false;
			}

			if ((tutorialState==12))
			{
				tutorialBlock=false;
			}

			if (tutorialState==13)
			{
				tutorialBlock=true;
			}

			if (tutorialState==14)
			{
				tutorialBlock=true;
			}

			if (tutorialState==15)
			{
				tutorialBlock=true;
			}

			// Past state 15 the tutorial ends as a win for player 0.
			if (tutorialState>15)
			{
				winGame(0);
			}
		}

		// In hotseat play the hands swap places on player 1's turn, so the person at the screen
		// sees their own hand at handAnchor[0]. playerShowHand is set from this flag further down.
		reverseHands=false;

		if ((playerTurn==1)&&(Hotseat))
		{
			reverseHands=true;
		}

		Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);

		RaycastHit[] hits=Physics.RaycastAll(ray,1000);

		// Per-step input state. cardLock lets only one card collider be handled this step.
		// allowInput is cleared on player 1's turn outside hotseat. touchedSlot stays -1 unless
		// the pointer is over a slot of the player whose turn it is.
		cardLock=false;
		allowInput=true;
		touchedSlot=-1;

		if ((!Hotseat)&&(playerTurn>0))
		{
			allowInput=false;
		}

		// mouseTime is 0 only when the button was up on the previous step, so a pending drag
		// candidate is dropped between presses.
		if (mouseTime==0)
		{
			delayCardHold=null;
		}

		// Each hit is handled on its own. RaycastAll returns hits in no set order, so when cards
		// overlap, which one cardLock admits does not follow depth.
		foreach (var hit in hits.Select((item,index) => new {item,index}))
		{
			if ((!focused)&&(allowInput)&&(!tutorialBlock))
			{
				Card newCard=hit.item.collider.GetComponent<Card>();
				// Cards react only during placement (state 2), before a card has been placed this
				// turn, and only while wait is below 1.
				if ((newCard!=null)&&(!cardLock)&&(turnState==2)&&(!stateDone)&&(wait<1))
				{
					cardLock=true;

					// Pressing on one of your own visible, resting hand cards makes it the drag
					// candidate. It becomes held only if the press lasts past ten steps, which is
					// checked after this loop.
					if ((Input.GetMouseButton(0))&&(delayCardHold==null)&&(!holdingCard)&&(newCard.owner==playerTurn)&&(newCard.location==Card.CardLocation.hand)&&(!newCard.isMoving)&&(!newCard.hidden))
					{
						delayCardHold=newCard;
					}

					// A quick tap focuses a hand card. On the release step mouseTime still holds
					// the press length, because it is reset only after this loop, so a press of 1
					// to 10 steps qualifies. Example: a 6-step press leaves mouseTime at 6 here
					// and opens the inspect view.
					if ((!Input.GetMouseButton(0))&&(!holdingCard)&&(newCard.owner==playerTurn)&&(newCard.location==Card.CardLocation.hand)&&(!newCard.isMoving)&&(!mouseLock)&&(!newCard.hidden)&&(mouseTime<11)&&(mouseTime>0))
					{
						newCard.isFocus=true;
						focused=true;
						focusedCard=newCard;
						mouseLock=true;
						Sounds.Play("Gameplay_Card_Inspect",1f,0f,true);
					}

					// Board cards of either player are focused at once on press, without the tap
					// test, as long as no drag candidate or held card exists.
					if ((Input.GetMouseButton(0))&&(delayCardHold==null)&&(!holdingCard)&&(newCard.location==Card.CardLocation.board)&&(!newCard.isMoving)&&(!mouseLock)&&(!newCard.hidden))
					{
						newCard.isFocus=true;
						focused=true;
						focusedCard=newCard;
						mouseLock=true;
						Sounds.Play("Gameplay_Card_Inspect",1f,0f,true);
					}

					if ((!holdingCard)&&(delayCardHold==null))
					{
						// isTouched drives the hover enlargement in the card loop. It is cleared
						// at the end of each card's update, so it must be set again on every step
						// while the card is hovered.
						newCard.isTouched=true;
					}
				}

				CardSlot newSlot=hit.item.collider.GetComponent<CardSlot>();
				if (newSlot!=null)
				{
					if (newSlot.player==playerTurn)
					{
						// Only the current player's slots are recorded, so a held card dropped
						// anywhere else goes back to the hand.
						touchedSlot=newSlot.slotNumber;
					}

					// Targets are numbered slotNumber + 10 × player: player 0's slots are 0 to 8
					// and its heart is 9, and player 1's slots are 10 to 18 and its heart is 19.
					// Example: player 1's slot 4 is target 14. Only a target on layer 0 can be
					// picked.
					if ((Input.GetMouseButton(0))&&(waitForTarget)&&(!mouseLock))
					{
						if (target[newSlot.slotNumber+(10*newSlot.player)].layer==0)
						{
							selectedTarget=newSlot.slotNumber+(10*newSlot.player);
						}

						// mouseLock is taken even when the slot was not selectable, so the same
						// press cannot also close a focus or advance the tutorial.
						mouseLock=true;
					}
				}

				// The heart colliders map to the heart targets, Heart1 to 19 and Heart0 to 9, with
				// the same layer-0 test.
				if ((target[19].layer==0)&&(Input.GetMouseButton(0))&&(waitForTarget)&&(hit.item.collider.gameObject.name=="Heart1"))
				{
					selectedTarget=19;
				}

				if ((target[9].layer==0)&&(Input.GetMouseButton(0))&&(waitForTarget)&&(hit.item.collider.gameObject.name=="Heart0"))
				{
					selectedTarget=9;
				}

				// Tie-break clicks are read only on player 0's turn. Symbols for disallowed types
				// are put on layer 8 further down, so the layer test here rejects them.
				if ((showTrinityBox)&&(playerTurn==0))
				{
					if ((Input.GetMouseButton(0))&&(hit.item.collider.gameObject.name=="TrinitySymbol0")&&(hit.item.collider.gameObject.layer==0))
					{
						trinityChoice=1;
					}

					if ((Input.GetMouseButton(0))&&(hit.item.collider.gameObject.name=="TrinitySymbol1")&&(hit.item.collider.gameObject.layer==0))
					{
						trinityChoice=2;
					}

					if ((Input.GetMouseButton(0))&&(hit.item.collider.gameObject.name=="TrinitySymbol2")&&(hit.item.collider.gameObject.layer==0))
					{
						trinityChoice=3;
					}
				}

				// In the editor, a click on a deck sets the other player's health to 0.
				if ((Application.isEditor)&&(Input.GetMouseButton(0))&&(hit.item.collider.gameObject.name=="Deck0")&&(!holdingCard)&&(!focused)&&(!cardLock))
				{
					player[1].health=0;
				}

				if ((Application.isEditor)&&(Input.GetMouseButton(0))&&(hit.item.collider.gameObject.name=="Deck1")&&(!holdingCard)&&(!focused)&&(!cardLock))
				{
					player[0].health=0;
				}
			}

			// The exit button is unavailable while a card is focused and during the tutorial. As
			// with the close test above, pressedBack alone opens the dialog when some collider is
			// under the pointer. Opening it sets pause, so the next step stops early.
			if ((!focused)&&(!Tutorial))
			{
				if ((pressedBack)||(Input.GetMouseButtonDown(0))&&(hit.item.collider.gameObject.name=="ExitButton"))
				{
					showExitBox=true;
					pause=true;
					pressedBack=false;
				}
			}

			// MoreInfo fills the focus text first and then shows the info box, which is placed at
			// the origin further down while showMoreInfo is set.
			if ((focused)&&(Input.GetMouseButton(0))&&(hit.item.collider.gameObject.name=="MoreInfo")&&(!showMoreInfo))
			{
				SetFocusText();
				showMoreInfo=true;
				mouseLock=true;
			}
		}

		// The hold begins once mouseTime is past 10 at this point. That is the twelfth consecutive
		// pressed step, because mouseTime is raised only at the end of each pressed step.
		if ((mouseTime>10)&&(delayCardHold!=null)&&(!holdingCard))
		{
			holdingCard=true;
			delayCardHold.isHeld=true;
			Sounds.Play("Gameplay_Card_Picking",1f,0f,true);
		}

		// Releasing the button resets the press length and unlocks mouse actions. Otherwise
		// mouseLock keeps one press from triggering several actions over consecutive steps.
		if (!Input.GetMouseButton(0))
		{
			mouseTime=0;
			mouseLock=false;
		}

		if (Tutorial)
		{
			// tutorialTimer counts steps in the current tutorial state, capped at 1000, and each
			// state change resets it to 0.
			tutorialTimer++;

			if (tutorialTimer>1000)
			{
				tutorialTimer=1000;
			}
		}
		
		if ((Tutorial)&&(tutorialBlock)&&(!mouseLock))
		{
			// A click moves a blocking tutorial message on only after more than 45 steps, so each
			// message stays up for at least 46 steps.
			if ((Input.GetMouseButton(0))&&(tutorialTimer>45)&&(tutorialState != 8))
			{
				mouseLock=true;
				tutorialState++;
				tutorialBlock=false;
				tutorialTimer=0;
			}

			if ((Input.GetMouseButton(0))&&(tutorialTimer>101)&&(tutorialState == 8))
			{
				mouseLock=true;
				tutorialState++;
				tutorialBlock=false;
				tutorialTimer=0;
			}
			
			// The welcome message also moves on by itself after 300 steps.
			if ( tutorialState==0 && tutorialTimer>300 )
			{
				tutorialState++;
				tutorialBlock=false;
				tutorialTimer=0;
			}
		}

		if (Application.isEditor)
		{
			// Editor-only shortcuts: holding an arrow key zeroes a player's health, except during
			// a round-end countdown.
			if ((Input.GetKey(KeyCode.RightArrow))&&(winWait<1))
			{
				player[1].health=0;
			}

			if ((Input.GetKey(KeyCode.LeftArrow))&&(winWait<1))
			{
				player[0].health=0;
			}
		}

		// A click during the round-end countdown skips it. winWait 2 becomes 1 in the countdown at
		// the end of this same step, which then acts at once.
		if ((winWait>1)&&(Input.GetMouseButton(0))&&(!mouseLock))
		{
			winWait=2;
		}

		if (focused)
		{
			// A click not locked by another action this step, or a back press, closes the focused
			// card. The mouseLock taken when the card was focused on this same press stops it from
			// closing at once. If focusTime was still counting the computer's placement display,
			// stateTime is set to 30.
			if ((Input.GetMouseButton(0))&&(!mouseLock) || (pressedBack))
			{
				Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
				focused=false;
				focusedCard=null;

				if (focusTime>0)
				{
					stateTime=30;
				}

				focusTime=0;
				mouseLock=true;
				pressedBack = false;
			}
		}

		// Releasing ends a drag. The card loop below then sees holdingCard false while isHeld is
		// still true, and drops the card or sends it back.
		if (!Input.GetMouseButton(0))
		{
			holdingCard=false;
		}

		if (Input.GetMouseButton(0))
		{
			// mouseTime counts consecutive pressed steps and is read by the tap and hold tests on
			// the next step.
			mouseTime=mouseTime+1;
		}

		// cantPlaceCard is recomputed by the end-of-round checks at the end of the method.
		cantPlaceCard=false;

		if (showActionBox)
		{
			// The action box moves between y 12.6 and 10.6 at one unit per step, so showing or
			// hiding it takes two steps.
			if (actionBox.transform.position.y>10.6f)
				actionBox.transform.Translate(0f,-1f,0f);
		}

		if (!showActionBox)
		{
			if (actionBox.transform.position.y<12.6f)
				actionBox.transform.Translate(0f,1f,0f);
		}

		if (focused)
		{
			// The more-info box rises 0.5 per step from -15.5 to -11.5, which takes eight steps,
			// and only on player 0's turn. It sinks back when nothing is focused.
			if ((moreInfoBox.transform.position.y<-11.5f)&&(playerTurn==0))
			{
				moreInfoBox.transform.Translate(0f,0.5f,0f);
			}
		}

		if (!focused)
		{
			if (moreInfoBox.transform.position.y>-15.5f)
			{
				moreInfoBox.transform.Translate(0f,-0.5f,0f);
			}
		}

		if (!focused)
		{
			showMoreInfo=false;
		}

		if (!showMoreInfo)
		{
			// The info box is shown by placing it at the origin and hidden by moving it to x 100,
			// not by deactivating it.
			infoBox.transform.position=new Vector3(100f,0f,0f);
		}

		if (showMoreInfo)
		{
			infoBox.transform.position=new Vector3(0f,0f,0f);
		}

		// On player 0's turn the tie-break box is shown. Allowed symbols go on layer 0, which the
		// click test requires, and the others go on layer 8. The box's x scale grows by 0.002 per
		// step from 0.001 until it reaches 0.011, about five steps, while its y scale grows more
		// negative by the same amount.
		if ((showTrinityBox)&&(playerTurn==0))
		{
			trinitySymbol[0].gameObject.layer=0;
			trinitySymbol[1].gameObject.layer=0;
			trinitySymbol[2].gameObject.layer=0;

			if (!trinityAllow[0])
			{
				trinitySymbol[0].gameObject.layer=8;
			}

			if (!trinityAllow[1])
			{
				trinitySymbol[1].gameObject.layer=8;
			}

			if (!trinityAllow[2])
			{
				trinitySymbol[2].gameObject.layer=8;
			}

			trinityBox.transform.position=new Vector3(0f,1.9f,-12f);

			if (trinityBox.transform.localScale.x<0.011f)
			{
				trinityBox.transform.localScale=trinityBox.transform.localScale+new Vector3(0.002f,-0.002f,0.002f);
			}
		}

		if (!showTrinityBox)
		{
			// When hidden, the box is parked at y 20 with its starting scale, so the grow
			// animation restarts the next time it opens.
			trinityBox.transform.position=new Vector3(0f,20f,-12f);
			trinityBox.transform.localScale=new Vector3(0.001f,-0.002f,0.002f);
		}

		if (Tutorial)
		{
			// Tutorial scripting: the box is parked at y 30 on every step, and the states that
			// show a message move it back into view.
			tutorialBox.transform.position=new Vector3(0f,30f,-13f);

			if (tutorialState==0)
			{
				tutorialBox.transform.position=new Vector3(0f,-3f,-13f);

				// The timer is raised before this block, so for a state entered with the timer at
				// 0 it reads 1 only on its second step. The text, sound and box animation
				// therefore start once.
				if (tutorialTimer==1)
				{
					tutorialText.Write("Welcome to the tutorial battle! Your opponent doesn't look too intimidating...",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					// The box plays TutorialBox2, and TutorialBox is queued to start when the
					// others finish.
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);
				}
			}

			if (tutorialState==1)
			{
				tutorialBox.transform.position=new Vector3(0f,-3f,-13f);

				if (tutorialTimer==1)
				{
					tutorialText.Write("The goal of the game is to reduce your opponent's defense to zero.",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);

					// tutorialStuff pictures are shown by moving them to the origin and hidden by
					// moving them to x 40.
					tutorialStuff[0].transform.position=new Vector3(0f,0f,0f);
				}
			}

			if (tutorialState==2)
			{
				tutorialBox.transform.position=new Vector3(0f,-3f,-13f);

				if (tutorialTimer==1)
				{
					tutorialText.Write("To accomplish this, you need to place cards with #Attack symbols on your board and form combos.",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);

					tutorialStuff[0].transform.position=new Vector3(40f,0f,0f);
					tutorialStuff[1].transform.position=new Vector3(0f,0f,0f);
				}
			}

			if (tutorialState==3)
			{
				tutorialBox.transform.position=new Vector3(0f,-3f,-13f);

				if (tutorialTimer==1)
				{
					tutorialText.Write("Try connecting three #Attack cards. You and your opponent will take turns placing cards.|If you can't place a card, you lose!",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);

					tutorialStuff[1].transform.position=new Vector3(40f,0f,0f);
					tutorialStuff[2].transform.position=new Vector3(0f,0f,0f);
				}
			}

			if (tutorialState==4)
			{
				if (tutorialTimer==1)
				{
					tutorialStuff[2].transform.position=new Vector3(40f,0f,0f);
				}

				// State 4 lets the player play and ends when a combo asks for a target
				// (waitForTarget).
				if (waitForTarget)
				{
					tutorialState++;
					tutorialBlock=true;
					tutorialTimer=0;
				}
			}

			if (tutorialState==5)
			{
				tutorialBox.transform.position=new Vector3(0f,-11f,-13f);

				// Here the test is for 0 because the block above entered state 5 in this same step
				// with the timer just reset. States 9, 10 and 12 to 15 are also entered earlier in
				// their step, by the state before them or by a click, so 0 marks their first pass
				// too.
				if (tutorialTimer==0)
				{
					tutorialText.Write("You connected cards with at least 3 symbols, and the dominant type was #Attack. Now you get to attack either your opponents Defense, or one of their cards.",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);
				}

				// Once the turn has passed to player 1 and wait has run out, the lesson resets:
				// play returns to player 0 and both boards are emptied with RemoveCard.
				if ((playerTurn==1)&&(wait<1))
				{
					tutorialState++;
					tutorialBlock=true;
					tutorialTimer=0;
					playerTurn=0;

					for (int i=0; i<9; i++)
					{
						if (boardCard[0,i]!=null)
						{
							boardCard[0,i].RemoveCard();
							boardCard[0,i]=null;
						}
					}

					for (int i=0; i<9; i++)
					{
						if (boardCard[1,i]!=null)
						{
							boardCard[1,i].RemoveCard();
							boardCard[1,i]=null;
						}
					}
				}
			}

			if (tutorialState==6)
			{
				tutorialBox.transform.position=new Vector3(0f,-3f,-13f);

				if (tutorialTimer==1)
				{
					tutorialText.Write("You can also make combos with ¤Defend symbols, which will increase your own defense...",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);

					tutorialStuff[2].transform.position=new Vector3(0f,0f,0f);
				}
			}

			if (tutorialState==7)
			{
				if (tutorialTimer==1)
				{
					tutorialStuff[2].transform.position=new Vector3(40f,0f,0f);
				}

				if (waitForTarget)
				{
					tutorialState++;
					tutorialBlock=true;
					tutorialTimer=0;
				}
			}

			// State 8 moves on by itself after 100 steps. Both boards are cleared, and a disabled
			// card 0 is put in player 0's slot 4 for the revive lesson.
			if ((tutorialState==8)&&(tutorialTimer>100))
			{
				tutorialState++;
				tutorialBlock=true;
				tutorialTimer=0;
				playerTurn=0;

				for (int i=0; i<9; i++)
				{
					if (boardCard[0,i]!=null)
					{
						boardCard[0,i].RemoveCard();
						boardCard[0,i]=null;
					}
				}

				for (int i=0; i<9; i++)
				{
					if (boardCard[1,i]!=null)
					{
						boardCard[1,i].RemoveCard();
						boardCard[1,i]=null;
					}
				}

				// The new card is parented under cards so the GetComponentsInChildren scan below
				// finds it.
				GameObject cardHolder=Instantiate(blankCard,cards.transform.position,Quaternion.identity) as GameObject;
				cardHolder.transform.parent=cards.transform;
				Card newCard=cardHolder.GetComponent<Card>();

				if (newCard!=null)
				{
					newCard.owner=0;
					// It starts at player 0's deck anchor at 0.4 scale, and the card loop then
					// moves it to board slot 4.
					cardHolder.transform.position=deckAnchor[newCard.owner].transform.position;
					cardHolder.transform.Translate(0f,0f,1f);
					cardHolder.transform.localScale=new Vector3(0.4f,0.4f,1f);
					newCard.cardDatabase=cardDatabase;
					newCard.SetCard(0);
					newCard.location=Card.CardLocation.board;
					newCard.locationPlacement=4;
					boardCard[0,4]=newCard;
					newCard.DisableCard();
				}
			}

			if (tutorialState==9)
			{
				// States 9, 10 and 13 to 15 force player 0's turn on every step.
				playerTurn=0;
				tutorialBox.transform.position=new Vector3(0f,-9f,-13f);

				if (tutorialTimer==0)
				{
					tutorialText.Write("...Or if your opponent attacks and disables one of your cards, revive them with a [Revive combo. Disabled cards are useless, so revive them quickly!",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);
					tutorialStuff[3].transform.position=new Vector3(0f,0f,0f);
				}
			}

			if (tutorialState==10)
			{
				playerTurn=0;
				tutorialBox.transform.position=new Vector3(0f,-3f,-13f);

				if (tutorialTimer==0)
				{
					tutorialText.Write("Note that these cards have 2 symbols each: [[! That means you only have to connect two of them to get a combo.",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);

					tutorialStuff[3].transform.position=new Vector3(40f,0f,0f);
					tutorialStuff[2].transform.position=new Vector3(0f,0f,0f);
				}
			}

			if (tutorialState==11)
			{
				if (tutorialTimer==1)
				{
					tutorialStuff[2].transform.position=new Vector3(40f,0f,0f);
				}

				if (waitForTarget)
				{
					tutorialState++;
					tutorialBlock=true;
					tutorialTimer=0;
				}
			}

			if (tutorialState==12)
			{
				tutorialBox.transform.position=new Vector3(0f,-11f,-13f);

				if (tutorialTimer==0)
				{
					tutorialText.Write("You connected cards with at least 3 symbols, and the dominant type was [Revive. Now pick a disabled card to revive.",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);
				}

				// This is the same reset as in state 5, once the turn has passed to player 1 and
				// wait has run out.
				if ((playerTurn==1)&&(wait<1))
				{
					tutorialState++;
					tutorialBlock=true;
					tutorialTimer=0;
					playerTurn=0;

					for (int i=0; i<9; i++)
					{
						if (boardCard[0,i]!=null)
						{
							boardCard[0,i].RemoveCard();
							boardCard[0,i]=null;
						}
					}

					for (int i=0; i<9; i++)
					{
						if (boardCard[1,i]!=null)
						{
							boardCard[1,i].RemoveCard();
							boardCard[1,i]=null;
						}
					}
				}
			}

			if (tutorialState==13)
			{
				playerTurn=0;
				tutorialBox.transform.position=new Vector3(0f,-3f,-13f);

				if (tutorialTimer==0)
				{
					tutorialText.Write("There are a total of 4 types of symbol: #Attack ¤Defend [Revive ]Neutral. If you connect 3 symbols of mixed types, the combo will be of the dominant type only.",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);

					tutorialStuff[2].transform.position=new Vector3(40f,0f,0f);
				}
			}

			if (tutorialState==14)
			{
				playerTurn=0;

				tutorialBox.transform.position=new Vector3(0f,-3f,-13f);

				if (tutorialTimer==0)
				{
					tutorialText.Write("In the case of a tie, you get to choose what type the combo will be.",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);

					tutorialStuff[2].transform.position=new Vector3(40f,0f,0f);
				}
			}

			if (tutorialState==15)
			{
				playerTurn=0;
				tutorialBox.transform.position=new Vector3(0f,-3f,-13f);

				if (tutorialTimer==0)
				{
					tutorialText.Write("That's all! You'll be a pro in no time!",1f);
					Sounds.Play("Gameplay_Card_Drawing",1f,0f,true);
					Animation animation=tutorialBox.GetComponentInChildren<Animation>();
					animation.Play("TutorialBox2");
					animation.PlayQueued("TutorialBox",QueueMode.CompleteOthers);

					tutorialStuff[2].transform.position=new Vector3(40f,0f,0f);
				}
			}
		}

		// Inactive cards are included (true) because cards that reach the deck or the grave are
		// deactivated in the card loop below and still have to be counted.
		cardList=cards.GetComponentsInChildren<Card>(true);
		healthText[0].Write(""+player[0].health,1f);
		healthText[1].Write(""+player[1].health,1f);
		// Hand and deck sizes are zeroed here and recounted in the loop; the health and deck texts
		// are rewritten on every step.
		player[0].handSize=0;
		player[1].handSize=0;
		player[0].deckSize=0;
		player[1].deckSize=0;

		foreach (var card in cardList.Select((item,index) => new {item,index}))
		{
			// The tutorial rigs the cards. At state 0 player 1's cards become ID 0 and player 0's
			// become ID 170, and at state 6 player 0's become 171. At state 9 they become 172
			// except ID 0 cards, which keeps the disabled card placed for the revive lesson.
			if ((Tutorial)&&(tutorialState==0))
			{
				if ((card.item.owner==1)&&(card.item.cardID!=0))
				{
					card.item.SetCard(0);
				}

				if ((card.item.owner==0)&&(card.item.cardID!=170))
				{
					card.item.SetCard(170);
				}
			}

			if ((Tutorial)&&(tutorialState==6))
			{
				if ((card.item.owner==0)&&(card.item.cardID!=171))
				{
					card.item.SetCard(171);
				}
			}

			if ((Tutorial)&&(tutorialState==9))
			{
				if ((card.item.owner==0)&&(card.item.cardID!=172)&&(card.item.cardID!=0))
				{
					card.item.SetCard(172);
				}
			}

			// Hand placements are repaired in place. A card sharing its placement with another
			// hand card of the same owner moves up one, and a card with no neighbour at
			// placement-1 moves down one. Over a few steps this packs a hand into placements 0 to
			// handSize-1. Example: placements 0 and 2 become 0 and 1.
			if (card.item.location==Card.CardLocation.hand)
			{
				player[card.item.owner].handSize=player[card.item.owner].handSize+1;
				sortDown=true;

				foreach (var otherCard in cardList.Select((item,index) => new {item,index}))
				{
					if ((card.item!=otherCard.item)&&(otherCard.item.owner==card.item.owner)&&(otherCard.item.location==Card.CardLocation.hand))
					{
						if (otherCard.item.locationPlacement==card.item.locationPlacement)
						{
							card.item.locationPlacement=card.item.locationPlacement+1;
						}

						if (otherCard.item.locationPlacement==card.item.locationPlacement-1)
						{
							sortDown=false;
						}
					}
				}

				if ((sortDown)&&(card.item.locationPlacement>0))
				{
					card.item.locationPlacement--;
				}
			}

			if (card.item.location==Card.CardLocation.deck)
			{
				player[card.item.owner].deckSize=player[card.item.owner].deckSize+1;
			}
		}

		deckText[0].Write(""+player[0].deckSize,1f);
		deckText[1].Write(""+player[1].deckSize,1f);
		outOfCards=false;

		// A player with an empty hand during placement is out of cards, and the end checks below
		// turn that into a lost round.
		if ((player[playerTurn].handSize<1)&&(turnState==2)&&(!stateDone))
		{
			outOfCards=true;
		}

		// FillHand is called on each step of the draw phase until drawnCards is set.
		if ((turnState==1)&&(!drawnCards))
		{
			FillHand(playerTurn,false);
		}
		
		playerOpponent=0;

		if (playerTurn==0)
		{
			playerOpponent=1;
		}

		// The computer plays any playerTurn above Players-1, for example player 1 when Players is
		// 1. It does nothing while that player is out of cards.
		if ((playerTurn>Players-1)&&(!outOfCards))
		{
			showActionBox=false;

			// The placement choice runs until a card is placed, because placing sets stateDone and
			// closes this branch.
			if ((turnState==2)&&(!stateDone))
			{
				chosenHandCard=null;
				activeCardList=cards.GetComponentsInChildren<Card>();
				chosenPrioLevel=-100;
				aiSlot=0;

				// Default slot: the highest-numbered empty slot, or 0 if none is empty.
				for (int i=0; i<9; i++)
				{
					if (boardCard[playerTurn,i]==null)
					{
						aiSlot=i;
					}
				}

				bestPosition=aiSlot;
				
				slotPrio=-100;
				tempSlotPrio=-100;
				chosenPrioLevel=-100;
				activeCardList=cards.GetComponentsInChildren<Card>();

				// Each own hand card gets a score, prioLevel, starting from its arrow count. Every
				// empty slot gets a score, tempSlotPrio, and the best slot for that card is kept
				// in bestPosition with its score in slotPrio. A third of that slot score is then
				// added to the card score, and the card with the highest score is placed in its
				// best slot.
				foreach (var activeFocusCard in activeCardList.Select((item,index) => new {item,index}))
				{
					slotPrio=-100;

					if ((activeFocusCard.item.owner==playerTurn)&&(activeFocusCard.item.location==Card.CardLocation.hand)&&(aiSlot<9))
					{
						prioLevel=activeFocusCard.item.arrowCount;

						for (int i=0; i<9; i++)
						{
							tempSlotPrio=0;

							// The centre quirks lower the card score, not a slot score. The
							// penalty is taken once per card when the loop reaches slot 4, whether
							// or not slot 4 is free.
							if ((i==4)&&(battleDatabase.battle[battleID].aiQuirk==BattleData.AiQuirks.avoidCenterSlot))
							{
								prioLevel=prioLevel-5;
							}

							if ((i==4)&&(battleDatabase.battle[battleID].aiQuirk==BattleData.AiQuirks.avoidCenterPlus))
							{
								prioLevel=prioLevel-50;
							}

							if (boardCard[playerTurn,i]==null)
							{
								// Each free slot starts at a random 0 to 14, plus 3 for the
								// centre.
								tempSlotPrio=0+UnityEngine.Random.Range(0,15);

								if (i==4)
								{
									tempSlotPrio=tempSlotPrio+3;
								}

								for (int ii=0; ii<9; ii++)
								{
									if ((boardCard[playerTurn,ii]!=null)&&(i!=ii))
									{
										// Each own card this one would link to adds 20 while the
										// slot score is at most 20, and 10 after that. The smart
										// AI asks doesConnect with its last argument true.
										// Example: a base of 7 in the centre gives 10; a first
										// link makes it 30 and a second makes it 40.
										if (battleDatabase.battle[battleID].ai!=BattleData.AiType.smart)
										{
											if (doesConnect(activeFocusCard.item,i,boardCard[playerTurn,ii],ii,false)>-1)
											{
												if (tempSlotPrio>20)
												{
													tempSlotPrio=tempSlotPrio+10;
												}

												if (tempSlotPrio<21)
												{
													tempSlotPrio=tempSlotPrio+20;
												}
											}
										}

										if (battleDatabase.battle[battleID].ai==BattleData.AiType.smart)
										{
											if (doesConnect(activeFocusCard.item,i,boardCard[playerTurn,ii],ii,true)>-1)
											{
												if (tempSlotPrio>20)
												{
													tempSlotPrio=tempSlotPrio+10;
												}

												if (tempSlotPrio<21)
												{
													tempSlotPrio=tempSlotPrio+20;
												}

												// Smart-AI penalties for a link: -20 when both cards
												// are neutral, -5 when both are heal, and -8 when
												// the neighbour has type none and this card's
												// arrowSet.Count() is under 3.
												if ((cardDatabase.cards[boardCard[playerTurn,ii].cardID].type==CardData.CardType.neutral)&&(cardDatabase.cards[activeFocusCard.item.cardID].type==CardData.CardType.neutral))
												{
													tempSlotPrio=tempSlotPrio-20;
												}

												if ((cardDatabase.cards[boardCard[playerTurn,ii].cardID].type==CardData.CardType.heal)&&(cardDatabase.cards[activeFocusCard.item.cardID].type==CardData.CardType.heal))
												{
													tempSlotPrio=tempSlotPrio-5;
												}

												if ((cardDatabase.cards[boardCard[playerTurn,ii].cardID].type==CardData.CardType.none)&&(cardDatabase.cards[activeFocusCard.item.cardID].arrowSet.Count()<3))
												{
													tempSlotPrio=tempSlotPrio-8;
												}
											}
											else
											{
												// When no link forms, each neighbour arrow pointing
												// into slot i costs 3. These offsets treat the nine
												// slots as a 3×3 grid numbered row by row, with i+3
												// directly below i and i-1 to its left. Example: i 4
												// with an arrowUp card at ii 7 gives -3.
												if ((i+3==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowUp))
												{
													tempSlotPrio=tempSlotPrio-3;
												}
	
												if ((i+2==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowUpRight))
												{
													tempSlotPrio=tempSlotPrio-3;
												}
	
												if ((i-1==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowRight))
												{
													tempSlotPrio=tempSlotPrio-3;
												}
	
												if ((i-4==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowDownRight))
												{
													tempSlotPrio=tempSlotPrio-3;
												}
	
												if ((i-3==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowDown))
												{
													tempSlotPrio=tempSlotPrio-3;
												}
	
												if ((i-2==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowDownLeft))
												{
													tempSlotPrio=tempSlotPrio-3;
												}
	
												if ((i+1==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowLeft))
												{
													tempSlotPrio=tempSlotPrio-3;
												}
	
												if ((i+4==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowUpLeft))
												{
													tempSlotPrio=tempSlotPrio-3;
												}
											}
										}
									}
								}

								// A single-type card (type2 of none) that would be a dead end here
								// loses 30, and so does any card with no free arrows left here.
								if ((cardDatabase.cards[activeFocusCard.item.cardID].type2==CardData.CardType.none)&&(deadEnd(activeFocusCard.item,i,true)))
								{
									tempSlotPrio=tempSlotPrio-30;
								}

								if (overallFreeArrows(activeFocusCard.item,i)<1)
								{
									tempSlotPrio=tempSlotPrio-30;
								}

								// Except for the dumb AI, the arrows uselessArrows counts here
								// cost 5, 10, 20 and 30 for one to four arrows, and 40 for five or
								// more.
								if (battleDatabase.battle[battleID].ai!=BattleData.AiType.dumb)
								{
									int wastedArrows=uselessArrows(activeFocusCard.item,i,false);

									if (wastedArrows==1)
									{
										tempSlotPrio=tempSlotPrio-5;
									}

									if (wastedArrows==2)
									{
										tempSlotPrio=tempSlotPrio-10;
									}

									if (wastedArrows==3)
									{
										tempSlotPrio=tempSlotPrio-20;
									}

									if (wastedArrows==4)
									{
										tempSlotPrio=tempSlotPrio-30;
									}

									if (wastedArrows>4)
									{
										tempSlotPrio=tempSlotPrio-40;
									}
								}

								// A one-arrow card gets a bonus in slots where its arrow points
								// into the grid: +4 along the facing edge row or column. A
								// diagonal arrow gets +4 in the matching corner and +2 in the
								// middle slot of the adjacent side column. Example: arrowUpRight
								// gives +4 at slot 6 and +2 at slot 3.
								if (activeFocusCard.item.arrowCount==1)
								{
									if (cardDatabase.cards[activeFocusCard.item.cardID].arrowSet.arrowUp)
									{
										if (i==6)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==7)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==8)
										{
											tempSlotPrio=tempSlotPrio+4;
										}
									}

									if (cardDatabase.cards[activeFocusCard.item.cardID].arrowSet.arrowUpRight)
									{
										if (i==6)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==3)
										{
											tempSlotPrio=tempSlotPrio+2;
										}
									}

									if (cardDatabase.cards[activeFocusCard.item.cardID].arrowSet.arrowRight)
									{
										if (i==0)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==3)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==6)
										{
											tempSlotPrio=tempSlotPrio+4;
										}
									}

									if (cardDatabase.cards[activeFocusCard.item.cardID].arrowSet.arrowDownRight)
									{
										if (i==0)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==3)
										{
											tempSlotPrio=tempSlotPrio+2;
										}
									}

									if (cardDatabase.cards[activeFocusCard.item.cardID].arrowSet.arrowDown)
									{
										if (i==0)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==1)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==2)
										{
											tempSlotPrio=tempSlotPrio+4;
										}
									}

									if (cardDatabase.cards[activeFocusCard.item.cardID].arrowSet.arrowDownLeft)
									{
										if (i==2)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==5)
										{
											tempSlotPrio=tempSlotPrio+2;
										}
									}

									if (cardDatabase.cards[activeFocusCard.item.cardID].arrowSet.arrowLeft)
									{
										if (i==2)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==5)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==8)
										{
											tempSlotPrio=tempSlotPrio+4;
										}
									}

									if (cardDatabase.cards[activeFocusCard.item.cardID].arrowSet.arrowUpLeft)
									{
										if (i==8)
										{
											tempSlotPrio=tempSlotPrio+4;
										}

										if (i==5)
										{
											tempSlotPrio=tempSlotPrio+2;
										}
									}
								}

								// The test is strict, so ties keep the lower-numbered slot.
								if (tempSlotPrio>slotPrio)
								{
									bestPosition=i;
									slotPrio=tempSlotPrio;
								}
							}
						}

						// Cards whose effect hurts their own player are avoided as health nears
						// zero. Example: health 3, power 2 leaves 1, which is under 4 and 2 but not 1,
						// for -2-5 = -7, plus another -5 on place activation. Example:
						// health 2, power 2 gives -2-5-10-5-100 = -122.
						if ((battleDatabase.battle[battleID].ai!=BattleData.AiType.dumb)&&(cardDatabase.cards[activeFocusCard.item.cardID].effect==CardData.CardEffect.atk)&&(cardDatabase.cards[activeFocusCard.item.cardID].target==CardData.CardTarget.ownPlayer))
						{
							if (player[playerTurn].health-cardDatabase.cards[activeFocusCard.item.cardID].effectPower<4)
							{
								prioLevel=prioLevel-2;
							}

							if (player[playerTurn].health-cardDatabase.cards[activeFocusCard.item.cardID].effectPower<2)
							{
								prioLevel=prioLevel-5;
							}

							if (player[playerTurn].health-cardDatabase.cards[activeFocusCard.item.cardID].effectPower<1)
							{
								prioLevel=prioLevel-10;
							}

							if ((player[playerTurn].health-cardDatabase.cards[activeFocusCard.item.cardID].effectPower<3)&&(cardDatabase.cards[activeFocusCard.item.cardID].activation==CardData.CardActivation.place))
							{
								prioLevel=prioLevel-5;
							}

							if ((player[playerTurn].health-cardDatabase.cards[activeFocusCard.item.cardID].effectPower<1)&&(cardDatabase.cards[activeFocusCard.item.cardID].activation==CardData.CardActivation.place))
							{
								prioLevel=prioLevel-100;
							}
						}

						// Heal cards, unless the battle prefers heal, are scored by how many own
						// cards are disabled. None gives -12; one with no heal card on the board
						// gives +8; two with fewer than two heal cards give +14; three or more
						// give +20. Example: two disabled cards and one heal card give +14.
						if ((cardDatabase.cards[activeFocusCard.item.cardID].type==CardData.CardType.heal)&&(battleDatabase.battle[battleID].aiPrefers!=BattleData.AiPrefer.heal))
						{
							int boardDead=0;
							int boardHeal=0;

							for (int i=0; i<9; i++)
							{
								if (boardCard[playerTurn,i]!=null)
								{
									if (boardCard[playerTurn,i].disabled)
									{
										boardDead++;
									}

									if (cardDatabase.cards[boardCard[playerTurn,i].cardID].type==CardData.CardType.heal)
									{
										boardHeal++;
									}
								}
							}

							if (boardDead<1)
							{
								prioLevel=prioLevel-12;
							}

							if ((boardDead==1)&&(boardHeal==0))
							{
								prioLevel=prioLevel+8;
							}

							if ((boardDead==2)&&(boardHeal<2))
							{
								prioLevel=prioLevel+14;
							}

							if (boardDead>2)
							{
								prioLevel=prioLevel+20;
							}
						}

						// At health exactly 10 a defend card loses 2, unless the battle prefers
						// defense.
						if ((player[playerTurn].health==10)&&(cardDatabase.cards[activeFocusCard.item.cardID].type==CardData.CardType.defend)&&(battleDatabase.battle[battleID].aiPrefers!=BattleData.AiPrefer.defense))
						{
							prioLevel=prioLevel-2;
						}

						// Each aiPrefers setting gives +2 to cards of the matching type, or, for
						// effects, to any card that has an effect.
						if ((cardDatabase.cards[activeFocusCard.item.cardID].type==CardData.CardType.attack)&&(battleDatabase.battle[battleID].aiPrefers==BattleData.AiPrefer.attack))
						{
							prioLevel=prioLevel+2;
						}

						if ((cardDatabase.cards[activeFocusCard.item.cardID].type==CardData.CardType.defend)&&(battleDatabase.battle[battleID].aiPrefers==BattleData.AiPrefer.defense))
						{
							prioLevel=prioLevel+2;
						}

						if ((cardDatabase.cards[activeFocusCard.item.cardID].type==CardData.CardType.heal)&&(battleDatabase.battle[battleID].aiPrefers==BattleData.AiPrefer.heal))
						{
							prioLevel=prioLevel+2;
						}

						if ((cardDatabase.cards[activeFocusCard.item.cardID].type==CardData.CardType.neutral)&&(battleDatabase.battle[battleID].aiPrefers==BattleData.AiPrefer.neutral))
						{
							prioLevel=prioLevel+2;
						}

						if ((cardDatabase.cards[activeFocusCard.item.cardID].effect!=CardData.CardEffect.none)&&(battleDatabase.battle[battleID].aiPrefers==BattleData.AiPrefer.effects))
						{
							prioLevel=prioLevel+2;
						}

						// The arrows preference adds one for each threshold passed: more than 2,
						// 4, 5, 6 and 7 arrows. Example: 6 arrows give +3.
						if (battleDatabase.battle[battleID].aiPrefers==BattleData.AiPrefer.arrows)
						{
							if (activeFocusCard.item.arrowCount>2)
							{
								prioLevel++;
							}

							if (activeFocusCard.item.arrowCount>4)
							{
								prioLevel++;
							}
							
							if (activeFocusCard.item.arrowCount>5)
							{
								prioLevel++;
							}
							
							if (activeFocusCard.item.arrowCount>6)
							{
								prioLevel++;
							}
							
							if (activeFocusCard.item.arrowCount>7)
							{
								prioLevel++;
							}
						}

						// Example: a best slot score of 30 adds 10.
						prioLevel=prioLevel+(slotPrio/3);

						// The favourite card gets +2 only if its score is already positive; the
						// hated card loses 30.
						if ((prioLevel>0)&&(activeFocusCard.item.cardID==battleDatabase.battle[battleID].favoriteCard))
						{
							prioLevel=prioLevel+2;
						}

						if (activeFocusCard.item.cardID==battleDatabase.battle[battleID].hatedCard)
						{
							prioLevel=prioLevel-30;
						}

						// chosenPrioLevel starts at -100 and the test is strict, so a card scoring
						// -100 or less is never picked here, and ties keep the earlier card.
						if (prioLevel>chosenPrioLevel)
						{
							aiSlot=bestPosition;
							chosenHandCard=activeFocusCard.item;
							chosenPrioLevel=prioLevel;
						}
					}
				}

				Debug.Log("selected regular move (prio "+chosenPrioLevel+")");

				// Scripted tactics can override the regular move. Each names a card, a placement
				// and conditions. A tactic whose card is in hand and whose conditions all hold
				// competes with the best score so far.
				if (battleDatabase.battle[battleID].tactic.Length>0)
				{
					for (int tacticNumber=0; tacticNumber<battleDatabase.battle[battleID].tactic.Length; tacticNumber++)
					{
						// useTactic starts true and any failed check below clears it. tacticCard
						// stays null when the named card is not in this player's hand, which also
						// keeps the tactic from being used.
						useTactic=true;
						tacticCard=null;

						foreach (var activeTacticCard in activeCardList.Select((item,index) => new {item,index}))
						{
							if ((activeTacticCard.item.owner==playerTurn)&&(activeTacticCard.item.location==Card.CardLocation.hand)&&(activeTacticCard.item.cardID==battleDatabase.battle[battleID].tactic[tacticNumber].card))
							{
								tacticCard=activeTacticCard.item;
								break;
							}
						}
						
						// Fixed placements map onto the same 3×3 numbering: topLeft 0, top 1,
						// topRight 2, left 3, center 4, right 5, bottomLeft 6, bottom 7,
						// bottomRight 8.
						if (battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.top)
						{
							tacticSlot=1;
						}

						if (battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.topRight)
						{
							tacticSlot=2;
						}

						if (battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.right)
						{
							tacticSlot=5;
						}

						if (battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.bottomRight)
						{
							tacticSlot=8;
						}

						if (battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.bottom)
						{
							tacticSlot=7;
						}

						if (battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.bottomLeft)
						{
							tacticSlot=6;
						}

						if (battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.left)
						{
							tacticSlot=3;
						}

						if (battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.topLeft)
						{
							tacticSlot=0;
						}

						if (battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.center)
						{
							tacticSlot=4;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].placement==BattleData.AiPosition.random)&&(tacticCard!=null))
						{
							// A random placement scores all nine slots, visiting them in ring
							// order from one past a random start. Ties keep the first slot
							// visited, so the start breaks ties at random. A free slot starts at 0
							// or 1, gains 2 per linking own card unless it is a dead end, and
							// loses 1 per unanswered neighbour arrow and 1 per useless arrow. It
							// loses 8 more if every arrow is useless, plus the centre-quirk
							// penalties. Example: a start of 8 visits slot 0 first.
							tempTacticSlot=UnityEngine.Random.Range(0,9);
							tacticSlot=-1;
							chosenPrioLevelB=-10000;

							for (int i=0; i<9; i++)
							{
								prioLevelB=UnityEngine.Random.Range(0,2);
								tempTacticSlot++;

								if (tempTacticSlot>8)
								{
									tempTacticSlot=0;
								}

								if (boardCard[playerTurn,tempTacticSlot]==null)
								{
									for (int ii=0; ii<9; ii++)
									{
										if ((boardCard[playerTurn,ii]!=null)&&(doesConnect(tacticCard,tempTacticSlot,boardCard[playerTurn,ii],ii,false)>-1)&&(!deadEnd(tacticCard,tempTacticSlot,true)))
										{
											prioLevelB=prioLevelB+2;
										}
									}

									for (int ii=0; ii<9; ii++)
									{
										if ((boardCard[playerTurn,ii]!=null)&&(doesConnect(tacticCard,tempTacticSlot,boardCard[playerTurn,ii],ii,false)<0))
										{
											if ((tempTacticSlot+3==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowUp))
											{
												prioLevelB=prioLevelB-1;
											}
	
											if ((tempTacticSlot+2==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowUpRight))
											{
												prioLevelB=prioLevelB-1;
											}
	
											if ((tempTacticSlot-1==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowRight))
											{
												prioLevelB=prioLevelB-1;
											}
	
											if ((tempTacticSlot-4==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowDownRight))
											{
												prioLevelB=prioLevelB-1;
											}
	
											if ((tempTacticSlot-3==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowDown))
											{
												prioLevelB=prioLevelB-1;
											}
	
											if ((tempTacticSlot-2==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowDownLeft))
											{
												prioLevelB=prioLevelB-1;
											}
	
											if ((tempTacticSlot+1==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowLeft))
											{
												prioLevelB=prioLevelB-1;
											}
	
											if ((tempTacticSlot+4==ii)&&(cardDatabase.cards[boardCard[playerTurn,ii].cardID].arrowSet.arrowUpLeft))
											{
												prioLevelB=prioLevelB-1;
											}
										}
									}

									prioLevelB=prioLevelB-uselessArrows(tacticCard,tempTacticSlot,false);

									if (uselessArrows(tacticCard,tempTacticSlot,false)>=tacticCard.arrowCount)
									{
										prioLevelB=prioLevelB-8;
									}

									if ((tempTacticSlot==4)&&(battleDatabase.battle[battleID].aiQuirk==BattleData.AiQuirks.avoidCenterSlot))
									{
										prioLevelB=prioLevelB-10;
									}

									if ((tempTacticSlot==4)&&(battleDatabase.battle[battleID].aiQuirk==BattleData.AiQuirks.avoidCenterPlus))
									{
										prioLevelB=prioLevelB-100;
									}
								}
								else
								{
									// An occupied slot scores -20000, below the starting best of
									// -10000, so it is never chosen. If all slots are full,
									// tacticSlot stays -1 and the tactic is dropped.
									prioLevelB=-20000;
								}

								if (prioLevelB>chosenPrioLevelB)
								{
									tacticSlot=tempTacticSlot;
									chosenPrioLevelB=prioLevelB;
								}
							}
						}

						if ((tacticSlot>-1)&&(boardCard[playerTurn,tacticSlot]!=null))
						{
							useTactic=false;
						}

						if (tacticSlot<0)
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenCondition==BattleData.AiCondition.random)&&(UnityEngine.Random.Range(0,100)<70))
						{
							// The random condition drops the tactic 70 times in 100 (values 0 to
							// 69).
							useTactic=false;
						}

						// The dead-card conditions count own disabled cards that are not
						// reviveImmune: at least one for hasDeadCards, at least two for
						// hasManyDeadCards.
						if (battleDatabase.battle[battleID].tactic[tacticNumber].whenCondition==BattleData.AiCondition.hasDeadCards)
						{
							tempBoardCards=0;

							for (int i=0; i<9; i++)
							{
								if ((boardCard[playerTurn,i]!=null)&&(boardCard[playerTurn,i].disabled)&&(!cardDatabase.cards[boardCard[playerTurn,i].cardID].reviveImmune))
								{
									tempBoardCards++;
								}
							}

							if (tempBoardCards==0)
							{
								useTactic=false;
							}
						}

						if (battleDatabase.battle[battleID].tactic[tacticNumber].whenCondition==BattleData.AiCondition.hasManyDeadCards)
						{
							tempBoardCards=0;

							for (int i=0; i<9; i++)
							{
								if ((boardCard[playerTurn,i]!=null)&&(boardCard[playerTurn,i].disabled)&&(!cardDatabase.cards[boardCard[playerTurn,i].cardID].reviveImmune))
								{
									tempBoardCards++;
								}
							}

							if (tempBoardCards<2)
							{
								useTactic=false;
							}
						}

						// hasLowDeck needs 10 or fewer deck cards, and hasHighDeck needs 20 or
						// more.
						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenCondition==BattleData.AiCondition.hasLowDeck)&&(player[playerTurn].deckSize>10))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenCondition==BattleData.AiCondition.hasHighDeck)&&(player[playerTurn].deckSize<20))
						{
							useTactic=false;
						}

						// noSuchCardOut fails if any own board card already has the tactic's card
						// ID.
						if (battleDatabase.battle[battleID].tactic[tacticNumber].whenCondition==BattleData.AiCondition.noSuchCardOut)
						{
							for (int i=0; i<9; i++)
							{
								if ((boardCard[playerTurn,i]!=null)&&(boardCard[playerTurn,i].cardID==battleDatabase.battle[battleID].tactic[tacticNumber].card))
								{
									useTactic=false;
								}
							}
						}

						// oppHasLiveCards needs an enabled opponent card that is not
						// disableImmune.
						if (battleDatabase.battle[battleID].tactic[tacticNumber].whenCondition==BattleData.AiCondition.oppHasLiveCards)
						{
							tempBoardCards=0;

							for (int i=0; i<9; i++)
							{
								if ((boardCard[playerOpponent,i]!=null)&&(!boardCard[playerOpponent,i].disabled)&&(!cardDatabase.cards[boardCard[playerOpponent,i].cardID].disableImmune))
								{
									tempBoardCards++;
								}
							}

							if (tempBoardCards==0)
							{
								useTactic=false;
							}
						}

						// Health bands, the same for own and opponent health: low is 2 or less,
						// mid is 3 to 5, high is 6 or more.
						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOwnHealth==BattleData.AiHealth.low)&&(player[playerTurn].health>2))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOwnHealth==BattleData.AiHealth.mid)&&(player[playerTurn].health!=3)&&(player[playerTurn].health!=4)&&(player[playerTurn].health!=5))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOwnHealth==BattleData.AiHealth.high)&&(player[playerTurn].health<6))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOpponentHealth==BattleData.AiHealth.low)&&(player[playerOpponent].health>2))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOpponentHealth==BattleData.AiHealth.mid)&&(player[playerOpponent].health!=3)&&(player[playerOpponent].health!=4)&&(player[playerOpponent].health!=5))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOpponentHealth==BattleData.AiHealth.high)&&(player[playerOpponent].health<6))
						{
							useTactic=false;
						}

						// Board bands count occupied slots: noCards is 0, fewCards is 2 or less (0
						// included), mediumCards is 3 to 5, manyCards is 6 or more.
						tempBoardCards=0;
						for (int i=0; i<9; i++)
						{
							if (boardCard[playerTurn,i]!=null)
							{
								tempBoardCards=tempBoardCards+1;
							}
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOwnBoard==BattleData.AiCardSituation.noCards)&&(tempBoardCards!=0))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOwnBoard==BattleData.AiCardSituation.fewCards)&&(tempBoardCards>2))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOwnBoard==BattleData.AiCardSituation.mediumCards)&&(tempBoardCards!=3)&&(tempBoardCards!=4)&&(tempBoardCards!=5))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOwnBoard==BattleData.AiCardSituation.manyCards)&&(tempBoardCards<6))
						{
							useTactic=false;
						}

						tempBoardCards=0;
						for (int i=0; i<9; i++)
						{
							if (boardCard[playerOpponent,i]!=null)
							{
								tempBoardCards=tempBoardCards+1;
							}
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOpponentBoard==BattleData.AiCardSituation.noCards)&&(tempBoardCards!=0))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOpponentBoard==BattleData.AiCardSituation.fewCards)&&(tempBoardCards>2))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOpponentBoard==BattleData.AiCardSituation.mediumCards)&&(tempBoardCards!=3)&&(tempBoardCards!=4)&&(tempBoardCards!=5))
						{
							useTactic=false;
						}

						if ((battleDatabase.battle[battleID].tactic[tacticNumber].whenOpponentBoard==BattleData.AiCardSituation.manyCards)&&(tempBoardCards<6))
						{
							useTactic=false;
						}

						if ((useTactic)&&(tacticCard!=null))
						{
							// Tactic score: priority plus a random 0 to randomPriorityBonus
							// inclusive, plus connectionPrioAdd for each own card it links to from
							// the tactic slot, unless that slot is a dead end. Example: priority
							// 10, bonus 5 and two links at 3 give 16 to 21. It must beat the best
							// so far strictly, so later tactics also compete with earlier winners.
							prioLevel=battleDatabase.battle[battleID].tactic[tacticNumber].priority+UnityEngine.Random.Range(0,battleDatabase.battle[battleID].tactic[tacticNumber].randomPriorityBonus+1);

							for (int i=0; i<9; i++)
							{
								if ((boardCard[playerTurn,i]!=null)&&(doesConnect(tacticCard,tacticSlot,boardCard[playerTurn,i],i,false)>-1)&&(!deadEnd(tacticCard,tacticSlot,true)))
								{
									prioLevel=prioLevel+battleDatabase.battle[battleID].tactic[tacticNumber].connectionPrioAdd;
								}
							}

							if (prioLevel>chosenPrioLevel)
							{
								chosenHandCard=tacticCard;
								aiSlot=tacticSlot;
								chosenPrioLevel=prioLevel;
							}
						}
					}
				}

				// If nothing won, the first own hand card in scan order is taken.
				if (chosenHandCard==null)
				{
					Debug.Log("NO CARD CHOSEN");
					chosenHandCard=activeCardList.FirstOrDefault(card => (card.owner==playerTurn)&&(card.location==Card.CardLocation.hand));
				}

				// The card goes straight onto the board and is focused, which pulls it to the
				// origin and enlarges it. focusTime keeps it there for 100 steps, or 1 when
				// BattleSpeed is above 10. Its arrival is processed only after focus ends, because
				// the card loop skips focused cards for that step.
				if ((chosenHandCard!=null)&&(boardCard[playerTurn,aiSlot]==null))
				{
					chosenHandCard.location=Card.CardLocation.board;
					chosenHandCard.locationPlacement=aiSlot;
					boardCard[playerTurn,aiSlot]=chosenHandCard;
					chosenHandCard.hidden=false;
					chosenHandCard.isFocus=true;
					focused=true;
					focusedCard=chosenHandCard;

					if (Profile.Variables["BattleSpeed"]>10)
					{
						focusTime=1;
					}
					else
					{
						focusTime=100;
					}

					Sounds.Play("Gameplay_Enemy_Card_Turns_Shown_To_Player",1f,0f,true);
					stateDone=true;
				}
				else
				{
					// This fallback runs when the chosen slot is taken.
					for (int i=0; i<9; i++)
					{
						// The first empty slot in index order is used. With no empty slot nothing
						// is placed and stateDone stays false, and the end checks then treat the
						// full board as a lost round.
						if (boardCard[playerTurn,i]==null)
						{
							Debug.Log("AI ERROR, NO MOVE FOUND, USING EMERGENCY PLAN");
							chosenHandCard.location=Card.CardLocation.board;
							chosenHandCard.locationPlacement=i;
							boardCard[playerTurn,i]=chosenHandCard;
							chosenHandCard.hidden=false;
							chosenHandCard.isFocus=true;
							focused=true;
							focusedCard=chosenHandCard;

							if (Profile.Variables["BattleSpeed"]>10)
							{
								focusTime=1;
							}
							else
							{
								focusTime=100;
							}

							Sounds.Play("Gameplay_Enemy_Card_Turns_Shown_To_Player",1f,0f,true);
							stateDone=true;
							break;
						}
					}
				}
			}

			// Computer tie-break, on each step while the box is open on the computer's turn.
			// Attack starts at a random 1 to 4, defense at 0 to 2 and revive at -1, and a matching
			// preferTrinity adds 10.
			if (showTrinityBox)
			{
				trinityChoice=UnityEngine.Random.Range(0,3)+1;
				trinityPrio[0]=UnityEngine.Random.Range(0,4)+1;
				trinityPrio[1]=UnityEngine.Random.Range(0,3);
				trinityPrio[2]=-1;

				if (battleDatabase.battle[battleID].preferTrinity==BattleData.AiTrinity.attack)
				{
					trinityPrio[0]=trinityPrio[0]+10;
				}

				if (battleDatabase.battle[battleID].preferTrinity==BattleData.AiTrinity.defense)
				{
					trinityPrio[1]=trinityPrio[1]+10;
				}

				if (battleDatabase.battle[battleID].preferTrinity==BattleData.AiTrinity.revive)
				{
					trinityPrio[2]=trinityPrio[2]+10;
				}

				// A weak opponent pushes attack up: +2 under 4 health, +8 under 3 and +108 under
				// 2, as the steps add up.
				if (player[playerOpponent].health<4)
				{
					trinityPrio[0]=trinityPrio[0]+2;
				}

				if (player[playerOpponent].health<3)
				{
					trinityPrio[0]=trinityPrio[0]+6;
				}

				if (player[playerOpponent].health<2)
				{
					trinityPrio[0]=trinityPrio[0]+100;
				}

				// Own health shifts defense: -6 above 7, -1 at 6 or 7, +1 at 3, +6 at 2, and +16
				// at 1 or less.
				if (player[playerTurn].health>7)
				{
					trinityPrio[1]=trinityPrio[1]-5;
				}

				if (player[playerTurn].health>5)
				{
					trinityPrio[1]=trinityPrio[1]-1;
				}

				if (player[playerTurn].health<4)
				{
					trinityPrio[1]=trinityPrio[1]+1;
				}

				if (player[playerTurn].health<3)
				{
					trinityPrio[1]=trinityPrio[1]+5;
				}

				if (player[playerTurn].health<2)
				{
					trinityPrio[1]=trinityPrio[1]+10;
				}

				// Each own disabled card adds 6 to revive.
				for (int i=0; i<9; i++)
				{
					if ((boardCard[playerTurn,i]!=null)&&(boardCard[playerTurn,i].disabled))
					{
						trinityPrio[2]=trinityPrio[2]+6;
					}
				}

				// Types not in the tie are set to -100.
				if (!trinityAllow[0])
				{
					trinityPrio[0]=-100;
				}

				if (!trinityAllow[1])
				{
					trinityPrio[1]=-100;
				}

				if (!trinityAllow[2])
				{
					trinityPrio[2]=-100;
				}

				// Attack wins unless defense is strictly higher, and revive must beat both.
				// Example: an opponent at 2 health, own health 6 and one disabled card give attack
				// 9 to 12, defense -1 to 1 and revive 5, so attack.
				trinityChoice=1;

				if (trinityPrio[1]>trinityPrio[0])
				{
					trinityChoice=2;
				}

				if ((trinityPrio[2]>trinityPrio[0])&&(trinityPrio[2]>trinityPrio[1]))
				{
					trinityChoice=3;
				}

				// After more than 100 steps of the box a random type is picked. The resolution
				// check accepts it only if that type is allowed, so a disallowed pick is tried
				// again on the next step.
				if (trinityTime>100)
				{
					trinityChoice=UnityEngine.Random.Range(0,3)+1;
				}
			}

			// Computer target pick, on each step while a target is awaited. A default is set
			// first: with noRandom it is the next index after the last one, wrapping from past 19
			// back to 0; otherwise it is a random 0 to 19. The scoring below normally replaces it
			// for action type 1 and, for the smart AI, types 3 to 5. A default that is not
			// selectable is refused by the resolution check and drawn again on the next step.
			if ((waitForTarget)&&(selectedTarget<38))
			{
				if (battleDatabase.battle[battleID].noRandom)
				{
					selectedTarget=selectedTarget+1;

					if (selectedTarget>19)
					{
						selectedTarget=0;
					}
				}

				if (!battleDatabase.battle[battleID].noRandom)
				{
					selectedTarget=UnityEngine.Random.Range(0,20);
				}

				if (selectedTarget>19)
				{
					selectedTarget=19;
				}

				if (savedActionType==1)
				{
					// Action type 1 scores each selectable target (layer 0 or 9) and keeps the
					// best. Each starts at 0, or at a random 0 to 2 unless noRandom is set.
					chosenPrioLevel=-1000;

					for (int i=0; i<20; i++)
					{
						if ((target[i].layer==0)||(target[i].layer==9))
						{
							prioLevel=0;

							if (!battleDatabase.battle[battleID].noRandom)
							{
								prioLevel=UnityEngine.Random.Range(0,3);
							}

							// Indices other than 9 and 19 are card slots: 0 to 8 on player 0's
							// board and 10 to 18 on player 1's.
							if ((i!=9)&&(i!=19))
							{
								int cardSlot=i;
								int cardOwner=0;

								if (i>9)
								{
									cardSlot=i-10;
									cardOwner=1;
								}

								if (boardCard[cardOwner,cardSlot]!=null)
								{
									if (cardOwner==playerOpponent)
									{
										// An opponent card's base comes from its arrows: none -10,
										// one 1 to 2, two 1 to 4, three 1 to 7, four 3 to 7, five
										// or more 6 to 11, and +1 in the centre.
										prioLevel=1+UnityEngine.Random.Range(0,2);

										if (boardCard[cardOwner,cardSlot].arrowCount==0)
										{
											prioLevel=-10;
										}

										if (boardCard[cardOwner,cardSlot].arrowCount==2)
										{
											prioLevel=1+UnityEngine.Random.Range(0,4);
										}

										if (boardCard[cardOwner,cardSlot].arrowCount==3)
										{
											prioLevel=1+UnityEngine.Random.Range(0,7);
										}

										if (boardCard[cardOwner,cardSlot].arrowCount==4)
										{
											prioLevel=3+UnityEngine.Random.Range(0,5);
										}

										if (boardCard[cardOwner,cardSlot].arrowCount>4)
										{
											prioLevel=6+UnityEngine.Random.Range(0,6);
										}

										if (boardCard[cardOwner,cardSlot].locationPlacement==4)
										{
											prioLevel=prioLevel+1;
										}

										// Except for the dumb AI, a protected card gets +200,
										// which outranks the opponent heart's 100 for a lethal
										// hit, and a before-action attack spell card gets +50.
										if (battleDatabase.battle[battleID].ai!=BattleData.AiType.dumb)
										{
											if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].protection)
											{
												prioLevel=prioLevel+200;
											}

											if ((cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].activation==CardData.CardActivation.beforeAction)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].effect==CardData.CardEffect.atk)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].spellCard))
											{
												prioLevel=prioLevel+50;
											}
										}

										// The smart AI adds for rarity (legendary +4, rare +1),
										// reviveImmune +4, removeImmune +1, before-action attack,
										// defend or heal effects +5, discard +10, on-killed
										// effects aimed at their own player +2, and +5 when the
										// card is in a combo group.
										if (battleDatabase.battle[battleID].ai==BattleData.AiType.smart)
										{
											if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].rarity==CardData.CardRarity.legendary)
											{
												prioLevel=prioLevel+4;
											}

											if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].rarity==CardData.CardRarity.rare)
											{
												prioLevel=prioLevel+1;
											}

											if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].reviveImmune)
											{
												prioLevel=prioLevel+4;
											}

											if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].removeImmune)
											{
												prioLevel=prioLevel+1;
											}

											if ((cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].activation==CardData.CardActivation.beforeAction)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].effect==CardData.CardEffect.atk))
											{
												prioLevel=prioLevel+5;
											}

											if ((cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].activation==CardData.CardActivation.beforeAction)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].effect==CardData.CardEffect.def))
											{
												prioLevel=prioLevel+5;
											}

											if ((cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].activation==CardData.CardActivation.beforeAction)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].effect==CardData.CardEffect.discard))
											{
												prioLevel=prioLevel+10;
											}

											if ((cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].activation==CardData.CardActivation.beforeAction)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].effect==CardData.CardEffect.heal))
											{
												prioLevel=prioLevel+5;
											}

											if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].activation==CardData.CardActivation.killed)
											{
												if ((cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].effect==CardData.CardEffect.atk)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].target==CardData.CardTarget.ownPlayer))
												{
													prioLevel=prioLevel+2;
												}

												if ((cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].effect==CardData.CardEffect.discard)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].target==CardData.CardTarget.ownPlayer))
												{
													prioLevel=prioLevel+2;
												}
											}
											
											if (IsCombo(cardOwner,cardSlot)!=-1)
											{
												prioLevel=prioLevel+5;
											}
										}
									}

									// Hitting an own card is discouraged: -5, minus its arrows,
									// and -4 in the centre. For the smart AI, a card whose killed
									// effect hits the opponent player or the opponent's cards gets
									// a fresh random 0 to 11 instead. A protected own card is set
									// to -50, and combo members lose 2.
									if (cardOwner==playerTurn)
									{
										prioLevel=prioLevel-5;

										prioLevel=prioLevel-boardCard[cardOwner,cardSlot].arrowCount;

										if (boardCard[cardOwner,cardSlot].locationPlacement==4)
										{
											prioLevel=prioLevel-4;
										}

										if (battleDatabase.battle[battleID].ai==BattleData.AiType.smart)
										{
											if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].disableImmune)
											{
												prioLevel=prioLevel+4;
											}

											if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].reviveImmune)
											{
												prioLevel=prioLevel-5;
											}

											if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].activation==CardData.CardActivation.killed)
											{
												if ((cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].effect==CardData.CardEffect.atk)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].target==CardData.CardTarget.opponentPlayer))
												{
													prioLevel=UnityEngine.Random.Range(0,12);
												}

												if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].target==CardData.CardTarget.opponentCards)
												{
													prioLevel=UnityEngine.Random.Range(0,12);
												}
											}
										}

										if ((battleDatabase.battle[battleID].ai!=BattleData.AiType.dumb)&&(cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].protection))
										{
											prioLevel=-50;
										}

										if (IsCombo(cardOwner,cardSlot)!=-1)
										{
											prioLevel=prioLevel-2;
										}
									}
								}

								// The attack quirks shift every card target by 3: down for
								// preferAtkPlayers, up for preferAtkCards.
								if ((battleDatabase.battle[battleID].aiQuirk==BattleData.AiQuirks.preferAtkPlayers))
								{
									prioLevel=prioLevel-3;
								}

								if ((battleDatabase.battle[battleID].aiQuirk==BattleData.AiQuirks.preferAtkCards))
								{
									prioLevel=prioLevel+3;
								}
							}

							// The opponent's heart gains twice the power. The smart AI replaces
							// that with bands: power 1 gives 1, 2 gives 1 to 5, 3 gives 4 to 8, 4
							// gives 7 to 13, and more gives 80. A hit that would take the
							// opponent's health to 0 or below scores 100.
							if (i==9+(playerOpponent*10))
							{
								prioLevel=prioLevel+(savedActionPower*2);

								if (battleDatabase.battle[battleID].ai==BattleData.AiType.smart)
								{
									if (savedActionPower==1)
									{
										prioLevel=1;
									}

									if (savedActionPower==2)
									{
										prioLevel=1+UnityEngine.Random.Range(0,5);
									}

									if (savedActionPower==3)
									{
										prioLevel=4+UnityEngine.Random.Range(0,5);
									}

									if (savedActionPower==4)
									{
										prioLevel=7+UnityEngine.Random.Range(0,7);
									}

									if (savedActionPower>4)
									{
										prioLevel=80;
									}
								}

								if (savedActionPower>=player[playerOpponent].health)
								{
									prioLevel=100;
								}
							}

							// The own heart loses the power, and a hit that would empty it scores
							// -100.
							if (i==9+(playerTurn*10))
							{
								prioLevel=prioLevel-savedActionPower;

								if (savedActionPower>=player[playerTurn].health)
								{
									prioLevel=-100;
								}
							}

							// The start is -1000 and the test is strict, so the first target with
							// the top score wins.
							if (prioLevel>chosenPrioLevel)
							{
								selectedTarget=i;
								chosenPrioLevel=prioLevel;
							}
						}
					}
				}

				// Action type 3 for the smart AI favours own cards: plus their arrows, +2 in the
				// centre, +2 removeImmune, -10 reviveImmune, +5 legendary, +1 rare, and a flat 50
				// when protected. Opponent cards lose 10 plus their arrows, and 5 more in the
				// centre. Hearts keep their base of 0 to 2.
				if ((savedActionType==3)&&(battleDatabase.battle[battleID].ai==BattleData.AiType.smart))
				{
					chosenPrioLevel=-1000;

					for (int i=0; i<20; i++)
					{
						if ((target[i].layer==0)||(target[i].layer==9))
						{
							prioLevel=0;

							if (!battleDatabase.battle[battleID].noRandom)
							{
								prioLevel=UnityEngine.Random.Range(0,3);
							}

							if ((i!=9)&&(i!=19))
							{
								int cardSlot=i;
								int cardOwner=0;

								if (i>9)
								{
									cardSlot=i-10;
									cardOwner=1;
								}

								if (boardCard[cardOwner,cardSlot]!=null)
								{
									if (cardOwner==playerOpponent)
									{
										prioLevel=prioLevel-10;
										prioLevel=prioLevel-boardCard[cardOwner,cardSlot].arrowCount;

										if (boardCard[cardOwner,cardSlot].locationPlacement==4)
										{
											prioLevel=prioLevel-5;
										}
									}
	
									if (cardOwner==playerTurn)
									{
										prioLevel=prioLevel+boardCard[cardOwner,cardSlot].arrowCount;

										if (boardCard[cardOwner,cardSlot].locationPlacement==4)
										{
											prioLevel=prioLevel+2;
										}
										
										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].removeImmune)
										{
											prioLevel=prioLevel+2;
										}
										
										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].reviveImmune)
										{
											prioLevel=prioLevel-10;
										}

										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].rarity==CardData.CardRarity.legendary)
										{
											prioLevel=prioLevel+5;
										}
										
										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].rarity==CardData.CardRarity.rare)
										{
											prioLevel=prioLevel+1;
										}

										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].protection)
										{
											prioLevel=50;
										}
									}
								}
							}

							if (prioLevel>chosenPrioLevel)
							{
								selectedTarget=i;
								chosenPrioLevel=prioLevel;
							}
						}
					}
				}

				// Action type 4 for the smart AI favours opponent cards: +1 to 3 plus their
				// arrows, -5 in the centre, -10 if already disabled, +20 if protected, and -3 if a
				// dead end.
				if ((savedActionType==4)&&(battleDatabase.battle[battleID].ai==BattleData.AiType.smart))
				{
					chosenPrioLevel=-1000;

					for (int i=0; i<20; i++)
					{
						if ((target[i].layer==0)||(target[i].layer==9))
						{
							prioLevel=0;

							if (!battleDatabase.battle[battleID].noRandom)
							{
								prioLevel=UnityEngine.Random.Range(0,3);
							}

							if ((i!=9)&&(i!=19))
							{
								int cardSlot=i;
								int cardOwner=0;

								if (i>9)
								{
									cardSlot=i-10;
									cardOwner=1;
								}

								if (boardCard[cardOwner,cardSlot]!=null)
								{
									if (cardOwner==playerOpponent)
									{
										prioLevel=prioLevel+1+UnityEngine.Random.Range(0,3);
										prioLevel=prioLevel+boardCard[cardOwner,cardSlot].arrowCount;

										if (boardCard[cardOwner,cardSlot].locationPlacement==4)
										{
											prioLevel=prioLevel-5;
										}
										
										if (boardCard[cardOwner,cardSlot].disabled)
										{
											prioLevel=prioLevel-10;
										}

										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].protection)
										{
											prioLevel=prioLevel+20;
										}

										if (deadEnd(boardCard[cardOwner,cardSlot],boardCard[cardOwner,cardSlot].locationPlacement,false))
										{
											prioLevel=prioLevel-3;
										}
									}
	
									// Own cards start at -5 and gain as the own board fills: +2
									// over 5 cards, +5 over 6, +30 over 7 and +50 over 8. These
									// add up, so a full board of 9 adds 87. Own cards also lose
									// their arrows, 10 for removeImmune, 2 for legendary, 1 for
									// rare and 5 for protection, and gain 1 in the centre, 20 for
									// reviveImmune, 5 as a dead end and 7 if disabled.
									if (cardOwner==playerTurn)
									{
										prioLevel=prioLevel-5;
										tempBoardCards=0;

										for (int ii=0; ii<9; ii++)
										{
											if (boardCard[cardOwner,ii]!=null)
											{
												tempBoardCards=tempBoardCards+1;
											}
										}

										if (tempBoardCards>5)
										{
											prioLevel=prioLevel+2;
										}
										
										if (tempBoardCards>6)
										{
											prioLevel=prioLevel+5;
										}
										
										if (tempBoardCards>7)
										{
											prioLevel=prioLevel+30;
										}
										
										if (tempBoardCards>8)
										{
											prioLevel=prioLevel+50;
										}

										prioLevel=prioLevel-boardCard[cardOwner,cardSlot].arrowCount;

										if (boardCard[cardOwner,cardSlot].locationPlacement==4)
										{
											prioLevel=prioLevel+1;
										}

										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].removeImmune)
										{
											prioLevel=prioLevel-10;
										}
										
										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].reviveImmune)
										{
											prioLevel=prioLevel+20;
										}

										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].rarity==CardData.CardRarity.legendary)
										{
											prioLevel=prioLevel-2;
										}
										
										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].rarity==CardData.CardRarity.rare)
										{
											prioLevel=prioLevel-1;
										}
										
										if (cardDatabase.cards[boardCard[cardOwner,cardSlot].cardID].protection)
										{
											prioLevel=prioLevel-5;
										}

										if (deadEnd(boardCard[cardOwner,cardSlot],boardCard[cardOwner,cardSlot].locationPlacement,false))
										{
											prioLevel=prioLevel+5;
										}

										if (boardCard[cardOwner,cardSlot].disabled)
										{
											prioLevel=prioLevel+7;
										}
									}
								}
							}

							if (prioLevel>chosenPrioLevel)
							{
								selectedTarget=i;
								chosenPrioLevel=prioLevel;
							}
						}
					}
				}

				// Action type 5 for the smart AI compares links before and after flipping a card's
				// rotated flag. The flag is toggled, doesConnect and deadEnd are asked, and it is
				// toggled back before the loop moves on, so the board ends unchanged.
				if ((savedActionType==5)&&(battleDatabase.battle[battleID].ai==BattleData.AiType.smart))
				{
					chosenPrioLevel=-1000;

					for (int i=0; i<20; i++)
					{
						if ((target[i].layer==0)||(target[i].layer==9))
						{
							prioLevel=0;

							if (!battleDatabase.battle[battleID].noRandom)
							{
								prioLevel=UnityEngine.Random.Range(0,3);
							}

							if ((i!=9)&&(i!=19))
							{
								int cardSlot=i;
								int cardOwner=0;

								if (i>9)
								{
									cardSlot=i-10;
									cardOwner=1;
								}

								if (boardCard[cardOwner,cardSlot]!=null)
								{
									// An opponent card loses its arrows, gains 2 to 4 per current
									// link and loses 5 to 12 per link it would have when flipped.
									// An own card loses its arrows and gains 5 to 12 per link it
									// would have when flipped.
									if (cardOwner==playerOpponent)
									{
										prioLevel=prioLevel-boardCard[cardOwner,cardSlot].arrowCount;

										for (int ii=0; ii<9; ii++)
										{
											if (doesConnect(boardCard[cardOwner,cardSlot],boardCard[cardOwner,cardSlot].locationPlacement,boardCard[cardOwner,ii],ii,false)>-1)
											{
												prioLevel=prioLevel+2+UnityEngine.Random.Range(0,3);
											}
										}

										boardCard[cardOwner,cardSlot].rotated=!boardCard[cardOwner,cardSlot].rotated;

										for (int ii=0; ii<9; ii++)
										{
											if ((doesConnect(boardCard[cardOwner,cardSlot],boardCard[cardOwner,cardSlot].locationPlacement,boardCard[cardOwner,ii],ii,false)>-1)&&(!deadEnd(boardCard[cardOwner,cardSlot],boardCard[cardOwner,cardSlot].locationPlacement,false)))
											{
												prioLevel=prioLevel-5-UnityEngine.Random.Range(0,8);
											}
										}

										boardCard[cardOwner,cardSlot].rotated=!boardCard[cardOwner,cardSlot].rotated;
									}
	
									if (cardOwner==playerTurn)
									{
										prioLevel=prioLevel-boardCard[cardOwner,cardSlot].arrowCount;

										boardCard[cardOwner,cardSlot].rotated=!boardCard[cardOwner,cardSlot].rotated;

										for (int ii=0; ii<9; ii++)
										{
											if ((doesConnect(boardCard[cardOwner,cardSlot],boardCard[cardOwner,cardSlot].locationPlacement,boardCard[cardOwner,ii],ii,false)>-1)&&(!deadEnd(boardCard[cardOwner,cardSlot],boardCard[cardOwner,cardSlot].locationPlacement,false)))
											{
												prioLevel=prioLevel+5+UnityEngine.Random.Range(0,8);
											}
										}

										boardCard[cardOwner,cardSlot].rotated=!boardCard[cardOwner,cardSlot].rotated;
									}
								}
							}

							if (prioLevel>chosenPrioLevel)
							{
								selectedTarget=i;
								chosenPrioLevel=prioLevel;
							}
						}
					}
				}
			}
		}

		if (focusTime>0)
		{
			// focusTime counts down the computer's placement display. The back button ends it
			// early, and at 0 the focus is released, which lets the placed card's arrival be
			// processed.
			focusTime=focusTime-1;

			if (pressedBack)
			{
				focusTime=0;
				pressedBack=false;
			}

			if (focusTime<1)
			{
				focused=false;
				focusedCard=null;
			}
		}

		playerShowHand=0;

		if (reverseHands)
		{
			playerShowHand=1;
		}

		// Start-of-turn walk: while wait is below 1, one slot is visited per step. Each enabled
		// beforeAction card of the current player fires once (startEffectUsed) and sets wait to
		// 10, which pauses the walk for ten steps. Once chosenSlot passes 8, the state machine
		// moves to the draw.
		if ((turnState==0)&&(stateTime>10)&&(wait<1)&&(!waitForTarget))
		{
			if (chosenSlot<9)
			{
				if ((boardCard[playerTurn,chosenSlot]!=null)&&(wait<1)&&(cardDatabase.cards[boardCard[playerTurn,chosenSlot].cardID].activation==CardData.CardActivation.beforeAction)&&(!boardCard[playerTurn,chosenSlot].startEffectUsed)&&(!boardCard[playerTurn,chosenSlot].disabled))
				{
					boardCard[playerTurn,chosenSlot].startEffectUsed=true;
					activateEffect(boardCard[playerTurn,chosenSlot]);
					wait=10;
				}

				chosenSlot++;
			}

			if (wait==0)
			{
				// The move to state 1 depends only on chosenSlot; stateDone here just marks the
				// walk as idle.
				stateDone=true;
			}
		}

		// A player is protected while any enabled protection card is on their board. protectFx
		// shows this on layer 0 and sits on layer 8 otherwise.
		playerProtected[0]=false;
		playerProtected[1]=false;

		for (int i=0; i<2; i++)
		{
			for (int ii=0; ii<9; ii++)
			{
				if ((boardCard[i,ii]!=null)&&(!boardCard[i,ii].disabled)&&(cardDatabase.cards[boardCard[i,ii].cardID].protection))
				{
					playerProtected[i]=true;
				}
			}

			protectFx[i].layer=8;

			if (playerProtected[i])
			{
				protectFx[i].layer=0;
			}
		}

		// Health pictures enlarged to above scale 1 shrink back by 0.1 per step until they reach
		// 1.
		for (int i=0; i<2; i++)
		{
			if (healthPicture[i].transform.localScale.x>1f)
			{
				healthPicture[i].transform.localScale=new Vector3(healthPicture[i].transform.localScale.x-0.1f,healthPicture[i].transform.localScale.y-0.1f,healthPicture[i].transform.localScale.z-0.1f);
			}
		}

		// Card movement, scaling and bookkeeping for all cards in cardList, inactive ones
		// included.
		foreach (var card in cardList.Select((item,index) => new {item,index}))
		{
			// Cards parked in the deck or grave are inactive with stopMoving set, and they wake up
			// when moved to a hand or the board.
			if ((card.item.stopMoving)&&((card.item.location==Card.CardLocation.hand)||(card.item.location==Card.CardLocation.board))) 
			{
				card.item.stopMoving=false;
				card.item.gameObject.SetActive(true);
			}

			if (!card.item.stopMoving)
			{
				// Per-phase flag resets: disabled cards become fullyDead while turnState is below
				// 3, start-effect marks clear from state 2 on, and combo marks and comboStay clear
				// in states 0 and 1. otherEffectUsed is cleared here on every step, before the
				// target resolution further down, so only marks made later in the same step reach
				// the attackCard pass at its end.
				if ((turnState<3)&&(card.item.disabled))
				{
					card.item.fullyDead=true;
				}

				if (turnState>1)
				{
					card.item.startEffectUsed=false;
				}

				if (turnState<2)
				{
					card.item.comboEffectUsed=false;
				}

				if (turnState<2)
				{
					card.item.comboStay=false;
				}

				card.item.otherEffectUsed=false;

				// touchImmune, set on a card just dropped onto the board, lasts until the pointer
				// leaves it during its owner's placement, so the drop does not set off the hover
				// enlargement.
				if ((!card.item.isTouched)&&(turnState==2)&&(playerTurn==card.item.owner))
				{
					card.item.touchImmune=false;
				}

				if (turnState<2)
				{
					card.item.isTouched=false;
				}

				if (!focused)
				{
				card.item.isFocus=false;
				}

				targetPos.Set(0f,0f,0f);

				// A deck card is treated like a grave card here: it goes to its owner's deck
				// anchor and is hidden.
				if ((card.item.location!=Card.CardLocation.deck)&&(card.item.location!=Card.CardLocation.hand))
				{
					// Board and grave cards get the plain hitbox, while shown hand cards get a
					// taller, lowered one below.
					card.item.hitbox.center=new Vector3(0f,0f,0f);
					card.item.hitbox.size=new Vector3(3.5f,4.8f,0.2f);
				}

				if ((card.item.location==Card.CardLocation.deck)||(card.item.location==Card.CardLocation.grave))
				{
					targetPos=deckAnchor[card.item.owner].transform.position;
					card.item.hidden=true;
				}

				// Shown hand cards are spread 3.8 apart and centred on handAnchor[0]: x = anchor +
				// 3.8 × placement - 1.9 × (handSize - 1). Example: three cards sit at -3.8, 0 and
				// 3.8 from the anchor. A hovered card rises by 2 × (scale - 1), which is 1 unit at
				// scale 1.5, and a card shows its face once its scale exceeds 0.4.
				if (card.item.location==Card.CardLocation.hand)
				{
					if (card.item.owner==playerShowHand)
					{
						card.item.hitbox.center=new Vector3(0f,-0.2f,0f);
						card.item.hitbox.size=new Vector3(3.5f,5.4f,0.2f);
						targetPos.Set(handAnchor[0].transform.position.x+(card.item.locationPlacement*3.8f)-(((float)player[card.item.owner].handSize-1f)*1.9f),handAnchor[0].transform.position.y,0f);

						if (card.item.isTouched)
						{
							targetPos.Set(handAnchor[0].transform.position.x+(card.item.locationPlacement*3.8f)-(((float)player[card.item.owner].handSize-1f)*1.9f),handAnchor[0].transform.position.y+((card.item.transform.localScale.y-1f)*2f),0f);
						}

						if (card.item.transform.localScale.x>0.4f)
						{
							card.item.hidden=false;
						}
					}

					// The other hand is packed 0.8 apart at handAnchor[1], face down; the hotseat
					// branch does the same.
					if ((card.item.owner!=playerShowHand)&&(!Hotseat))
					{
						targetPos.Set(handAnchor[1].transform.position.x+(card.item.locationPlacement*0.8f)-(((float)player[card.item.owner].handSize-1f)*0.4f),handAnchor[1].transform.position.y,0f);
						card.item.hidden=true;
					}

					if ((card.item.owner!=playerShowHand)&&(Hotseat))
					{
						targetPos.Set(handAnchor[1].transform.position.x+(card.item.locationPlacement*0.8f)-(((float)player[card.item.owner].handSize-1f)*0.4f),handAnchor[1].transform.position.y,0f);
						card.item.hidden=true;
					}
				}
	
				// Board cards go to their owner's slot. An out-of-range placement is logged and
				// the card heads to the origin.
				if (card.item.location==Card.CardLocation.board)
				{
					if ((card.item.locationPlacement>-1)&&(card.item.locationPlacement<9))
					{
						targetPos=player[card.item.owner].boardSlot[card.item.locationPlacement].transform.position;
					}

					if ((card.item.locationPlacement<0)||(card.item.locationPlacement>8))
					{
						Debug.Log("ERROR: card of type "+card.item.cardID+" at illegal board position "+card.item.locationPlacement+"!");
					}
				}

				if (card.item.isFocus)
				{
					targetPos=new Vector3(0f,0f,0f);
				}

				// Only x and y move toward the target; z is set from zSort below.
				targetPos.Set(targetPos.x,targetPos.y,card.item.transform.position.z);
				card.item.isMoving=false;
				// Cards move 30 units per second, or 60 when focused or enlarged past 1.5. Inside
				// FixedUpdate, Time.deltaTime is the fixed step length.
				moveSpeed=30f;

				if ((card.item.isFocus)||(card.item.transform.localScale.x>1.5f))
				{
					moveSpeed=60f;
				}

				card.item.transform.position=Vector3.MoveTowards(card.item.transform.position,targetPos,moveSpeed*Time.deltaTime);

				// MoveTowards lands exactly on the target once it is within one step, so isMoving
				// clears only on arrival.
				if ((card.item.transform.position.x!=targetPos.x)||(card.item.transform.position.y!=targetPos.y))
				{
					card.item.isMoving=true;
				}

				// Cards that reach the deck or the grave are deactivated and skip this loop until
				// they leave.
				if (!card.item.isMoving)
				{
					if ((card.item.location==Card.CardLocation.deck)||(card.item.location==Card.CardLocation.grave))
					{
						card.item.stopMoving=true;
						card.item.gameObject.SetActive(false);
					}
				}

				// Arrival on the board is processed once (placeEffectUsed), on the first step the
				// card is at rest and not focused. This spawns placeFx for 1 second and sets the
				// sparkle countdown (20 for place-activated cards, else 5). It also waits 5 steps,
				// marks the placement as done for the state machine, and fires place or chained
				// effects.
				if ((card.item.location==Card.CardLocation.board)&&(!card.item.isMoving)&&(!card.item.placeEffectUsed)&&(!card.item.isFocus))
				{
					ParticleSystem fx=UnityEngine.Object.Instantiate(card.item.placeFx,card.item.transform.position,Quaternion.identity) as ParticleSystem;
					fx.transform.parent=card.item.transform;
					fx.transform.Translate(0f,0f,-1f);
					Destroy(fx.gameObject,1f);
					card.item.placeEffectUsed=true;
					card.item.connectionSparkleCheck=5;

					if (cardDatabase.cards[card.item.cardID].activation==CardData.CardActivation.place)
					{
						card.item.connectionSparkleCheck=20;
					}

					wait=5;
					stateDone=true;
					placeEffectProcessed=true;

					if (cardDatabase.cards[card.item.cardID].activation==CardData.CardActivation.place)
					{
						activateEffect(card.item);
					}

					// A chainedWithZ card without comboBonusWithZ fires when a card with ID
					// activationZ is in the same combo group. Both group indices must also differ
					// from -1, so neither card can be outside a group.
					if ((cardDatabase.cards[card.item.cardID].activation==CardData.CardActivation.chainedWithZ)&&(!cardDatabase.cards[card.item.cardID].comboBonusWithZ))
					{
						for (int ii=0; ii<9; ii++)
						{
							if ((boardCard[card.item.owner,ii]!=null)&&(boardCard[card.item.owner,ii].cardID==cardDatabase.cards[card.item.cardID].activationZ)&&(card.item.locationPlacement!=ii)&&(IsCombo(card.item.owner,card.item.locationPlacement)==IsCombo(card.item.owner,ii))&&(IsCombo(card.item.owner,card.item.locationPlacement)!=-1)&&(IsCombo(card.item.owner,ii)!=-1))
							{
								activateEffect(card.item);
								break;
							}
						}
					}

					if (card.item.owner==0)
					{
						Sounds.Play("Gameplay_Card_Placed",1f,0f,true);
					}

					if (card.item.owner==1)
					{
						Sounds.Play("Gameplay_Enemy_Places_Card",1f,0f,true);
					}
				}

				// zSort sets depth: larger cards get lower z, each placement step adds 0.01,
				// moving cards get -5, board cards +5 and deck cards +20. Example: a resting board
				// card at scale 1.5 in slot 2 gets -2.5 + 0.02 + 5 = 2.52.
				zSort=0f-((card.item.transform.localScale.x-1f)*5f)+(card.item.locationPlacement*0.01f);

				if (card.item.isMoving)
				{
					zSort=zSort-5f;
				}

				if (card.item.location==Card.CardLocation.deck)
				{
					zSort=zSort+20f;
				}

				if (card.item.location==Card.CardLocation.board)
				{
					zSort=zSort+5f;
				}

				card.item.transform.position=new Vector3(card.item.transform.position.x,card.item.transform.position.y,zSort);

				if (card.item.location==Card.CardLocation.grave)
				{
					// Grave cards snap to their target x and y at z 30 instead of animating.
					card.item.transform.position=new Vector3(targetPos.x,targetPos.y,30f);
				}

				// Scale rules for unfocused cards. Board cards and shown hand cards grow by 0.1
				// toward 1.5 while hovered and at rest. Otherwise they shrink by 0.2 while above 1
				// and grow by 0.02 while below 1. Hidden, touch-immune or moving cards never count
				// as hovered.
				if (!card.item.isFocus)
				{
					if (card.item.location==Card.CardLocation.board)
					{
						if (card.item.hidden)
						{
							card.item.isTouched=false;
						}

						if (card.item.touchImmune)
						{
							card.item.isTouched=false;
						}

						if (card.item.isMoving)
						{
							card.item.isTouched=false;
						}
	
						if (!card.item.isTouched)
						{
							if (card.item.transform.localScale.x>1f)
							{
								card.item.transform.localScale=card.item.transform.localScale-new Vector3(0.2f,0.2f,0.2f);
							}
						}

						if (!card.item.isTouched)
						{
							if (card.item.transform.localScale.x<1f)
							{
								card.item.transform.localScale=card.item.transform.localScale+new Vector3(0.02f,0.02f,0.02f);
							}
						}

						if ((card.item.isTouched)&&(!card.item.isMoving))
						{
							if (card.item.transform.localScale.x<1.5f)
							{
								card.item.transform.localScale=card.item.transform.localScale+new Vector3(0.1f,0.1f,0.1f);
							}

							if (card.item.transform.localScale.x>1.5f)
							{
								card.item.transform.localScale=card.item.transform.localScale-new Vector3(0.1f,0.1f,0.1f);
							}
						}
					}

					if ((card.item.location==Card.CardLocation.hand)&&(card.item.owner==playerShowHand))
					{
						if (card.item.hidden)
						{
							card.item.isTouched=false;
						}

						if (card.item.touchImmune)
						{
							card.item.isTouched=false;
						}

						if (card.item.isMoving)
						{
							card.item.isTouched=false;
						}
	
						if (!card.item.isTouched)
						{
							if (card.item.transform.localScale.x>1f)
							{
								card.item.transform.localScale=card.item.transform.localScale-new Vector3(0.2f,0.2f,0.2f);
							}
						}

						if (!card.item.isTouched)
						{
							if (card.item.transform.localScale.x<1f)
							{
								card.item.transform.localScale=card.item.transform.localScale+new Vector3(0.02f,0.02f,0.02f);
							}
						}

						if ((card.item.isTouched)&&(!card.item.isMoving))
						{
							if (card.item.transform.localScale.x<1.5f)
							{
								card.item.transform.localScale=card.item.transform.localScale+new Vector3(0.1f,0.1f,0.1f);
							}

							if (card.item.transform.localScale.x>1.5f)
							{
								card.item.transform.localScale=card.item.transform.localScale-new Vector3(0.1f,0.1f,0.1f);
							}
						}
					}

					if ((card.item.location==Card.CardLocation.deck))
					{
						// Deck cards shrink by 0.02 per step down to 0.4, while grave cards are
						// set to 0.4 at once.
						if (card.item.transform.localScale.x>0.4f)
						{
							card.item.transform.localScale=card.item.transform.localScale-new Vector3(0.02f,0.02f,0.02f);
						}
					}

					if ((card.item.location==Card.CardLocation.grave))
					{
						if (card.item.transform.localScale.x>0.4f)
						{
							card.item.transform.localScale=new Vector3(0.4f,0.4f,0.4f);
						}
					}

					// Scales within 0.02 of 1 snap to 1, so the 0.02 and 0.2 steps settle instead
					// of hovering around it.
					if ((card.item.transform.localScale.x<1.02f)&&(card.item.transform.localScale.x>0.98f))
					{
						card.item.transform.localScale=new Vector3(1f,1f,1f);
					}

					// Cards in the hidden hand shrink toward 0.6: 0.04 per step, 0.2 more while
					// above 1, and clamped at 0.6.
					if ((card.item.location==Card.CardLocation.hand)&&(card.item.owner!=playerShowHand))
					{
						if (card.item.transform.localScale.x>0.6f)
						{
							card.item.transform.localScale=card.item.transform.localScale-new Vector3(0.04f,0.04f,0.04f);
						}

						if (card.item.transform.localScale.x>1f)
						{
							card.item.transform.localScale=card.item.transform.localScale-new Vector3(0.2f,0.2f,0.2f);
						}

						if (card.item.transform.localScale.x<0.6f)
						{
							card.item.transform.localScale=new Vector3(0.6f,0.6f,0.6f);
						}
					}
				}

				// Focused cards grow by 0.2 per step to at least 3.4, about twelve steps from
				// scale 1.
				if (card.item.isFocus)
				{
					if (card.item.transform.localScale.x<3.4f)
					{
						card.item.transform.localScale=card.item.transform.localScale+new Vector3(0.2f,0.2f,0.2f);
					}
				}

				// A held card follows the pointer at z -20 and scale 1.6.
				if (card.item.isHeld)
				{
					card.item.transform.localScale=new Vector3(1.6f,1.6f,1.6f);
					mousePos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
					card.item.transform.position=new Vector3(mousePos.x,mousePos.y,-20);
				}

				// isTouched is cleared after use, and the input loop sets it again on the next
				// step while the pointer stays over the card.
				card.item.isTouched=false;

				// On release, a held card lands in the hovered empty slot of the current player,
				// marks the placement as done and becomes touch-immune. Otherwise it stays a hand
				// card and moves back.
				if ((!holdingCard)&&(card.item.isHeld))
				{
					card.item.isHeld=false;

					if ((touchedSlot>-1)&&(boardCard[playerTurn,touchedSlot]==null))
					{
						card.item.location=Card.CardLocation.board;
						card.item.locationPlacement=touchedSlot;
						card.item.touchImmune=true;
						boardCard[playerTurn,touchedSlot]=card.item;
						stateDone=true;
					}
				}

				// On-killed effects wait until no projectiles of the kind checked by
				// existFlyingProjectiles are in flight, so the card's death has finished resolving
				// first.
				if ((card.item.location==Card.CardLocation.board)&&(card.item.disabled)&&(!card.item.killedEffectUsed)&&(!existFlyingProjectiles())&&(cardDatabase.cards[card.item.cardID].activation==CardData.CardActivation.killed))
				{
					card.item.killedEffectUsed=true;
					activateEffect(card.item);
				}
			}
		}

		// Combo data is rebuilt from scratch on every step for both players. The membership flags
		// for 9 cards × 9 groups and the three type counters per group are cleared, and each board
		// card's arrow graphics are reset to frame 0.
		for (int ii=0; ii<2; ii++)
		{
			for (int i=0; i<9; i++)
			{
				for (int j=0; j<9; j++)
				{
					combo.Set(new int[]{ii,i,j},false);
					
					if (j<3)
					{
						comboType.Set(new int[]{ii,i,j},0);
					}
				}
	
				if (boardCard[ii,i]!=null)
				{
					boardCard[ii,i].arrowUp.SetGfxFrame(0,false,false,true);
					boardCard[ii,i].arrowUpRight.SetGfxFrame(0,false,false,true);
					boardCard[ii,i].arrowRight.SetGfxFrame(0,false,false,true);
					boardCard[ii,i].arrowDownRight.SetGfxFrame(0,false,false,true);
					boardCard[ii,i].arrowDown.SetGfxFrame(0,false,false,true);
					boardCard[ii,i].arrowDownLeft.SetGfxFrame(0,false,false,true);
					boardCard[ii,i].arrowLeft.SetGfxFrame(0,false,false,true);
					boardCard[ii,i].arrowUpLeft.SetGfxFrame(0,false,false,true);
				}
			}
	
			// For each ordered pair of own cards that doesConnect links, the arrow it returns is
			// lit (frame 1) and SetCombo records the pair.
			for (int i=0; i<9; i++)
			{
				if (boardCard[ii,i]!=null)
				{
					for (int j=0; j<9; j++)
					{
						if ((i!=j)&&(boardCard[ii,j]!=null))
						{
							tempArrow=doesConnect(boardCard[ii,i],i,boardCard[ii,j],j,false);
	
							if (tempArrow>-1)
							{
								if (tempArrow==8)
								{
									boardCard[ii,i].arrowUp.SetGfxFrame(1,false,false,true);
								}

								if (tempArrow==9)
								{
									boardCard[ii,i].arrowUpRight.SetGfxFrame(1,false,false,true);
								}

								if (tempArrow==6)
								{
									boardCard[ii,i].arrowRight.SetGfxFrame(1,false,false,true);
								}

								if (tempArrow==3)
								{
									boardCard[ii,i].arrowDownRight.SetGfxFrame(1,false,false,true);
								}

								if (tempArrow==2)
								{
									boardCard[ii,i].arrowDown.SetGfxFrame(1,false,false,true);
								}

								if (tempArrow==1)
								{
									boardCard[ii,i].arrowDownLeft.SetGfxFrame(1,false,false,true);
								}

								if (tempArrow==4)
								{
									boardCard[ii,i].arrowLeft.SetGfxFrame(1,false,false,true);
								}

								if (tempArrow==7)
								{
									boardCard[ii,i].arrowUpLeft.SetGfxFrame(1,false,false,true);
								}

								SetCombo(ii,i,j);
							}
						}
					}

					// The sparkle countdown set on placement, rotation or a move runs down by one
					// per step.
					if (boardCard[ii,i].connectionSparkleCheck>0)
					{
						boardCard[ii,i].connectionSparkleCheck=boardCard[ii,i].connectionSparkleCheck-1;
					}
				}
			}
		}

		// Groups are merged. When a card is found in more than one group, every card in a later
		// group is moved into the first group it was found in. Example: card 2 in groups 1 and 5
		// pulls every group-5 card into group 1, so chains linked through that card share one
		// group.
		for (int tempPlayer=0; tempPlayer<2; tempPlayer++)
		{
		    for (int start=0; start<9; start++)
		    {
				originalCombo=-1;
				multiCombo=0;
	
				for (int end=0; end<9; end++)
				{
					if (combo.Get(new int[]{tempPlayer,start,end}))
					{
						multiCombo++;

						if (multiCombo==1)
						{
							originalCombo=end;
						}

						if (multiCombo>1)
						{
							for (int i=0; i<9; i++)
							{
								if (combo.Get(new int[]{tempPlayer,i,end}))
								{
									combo.Set(new int[]{tempPlayer,i,originalCombo},true);
									combo.Set(new int[]{tempPlayer,i,end},false);
								}
							}
						}
					}
				}
		    }
		}

		// The combo scan runs in state 3 while the tie-break box is closed and no choice is
		// waiting. For each group it counts symbols (comboSize) and the attack, defend and heal
		// symbols at comboType indices 0, 1 and 2.
		if ((!showTrinityBox)&&(trinityChoice<1)&&(turnState==3))
		{
		    for (int i=0; i<9; i++)
		    {
				comboSize[playerTurn,i]=0;
		    }
	
		    for (int i=0; i<9; i++)
		    {
				if ((boardCard[playerTurn,i]!=null)&&(IsCombo(playerTurn,i)>-1))
				{
					// Each card adds one symbol per type field other than none, so two-symbol cards count
					// double. This is why two of them make a 3+ symbol combo.
					if (cardDatabase.cards[boardCard[playerTurn,i].cardID].type!=CardData.CardType.none)
					{
						comboSize[playerTurn,IsCombo(playerTurn,i)]=comboSize[playerTurn,IsCombo(playerTurn,i)]+1;
					}

					if (cardDatabase.cards[boardCard[playerTurn,i].cardID].type2!=CardData.CardType.none)
					{
						comboSize[playerTurn,IsCombo(playerTurn,i)]=comboSize[playerTurn,IsCombo(playerTurn,i)]+1;
					}

					// Neutral symbols count toward the size but toward no type, so a group of only
					// neutral symbols ends up as type 4.
					if (cardDatabase.cards[boardCard[playerTurn,i].cardID].type==CardData.CardType.attack)
					{
						comboType.Set(new int[]{playerTurn,IsCombo(playerTurn,i),0},comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0})+1);
					}

					if (cardDatabase.cards[boardCard[playerTurn,i].cardID].type==CardData.CardType.defend)
					{
						comboType.Set(new int[]{playerTurn,IsCombo(playerTurn,i),1},comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),1})+1);
					}
					 
					if (cardDatabase.cards[boardCard[playerTurn,i].cardID].type==CardData.CardType.heal)
					{
						comboType.Set(new int[]{playerTurn,IsCombo(playerTurn,i),2},comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),2})+1);
					}

					if (cardDatabase.cards[boardCard[playerTurn,i].cardID].type2==CardData.CardType.attack)
					{
						comboType.Set(new int[]{playerTurn,IsCombo(playerTurn,i),0},comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0})+1);
					}

					if (cardDatabase.cards[boardCard[playerTurn,i].cardID].type2==CardData.CardType.defend)
					{
						comboType.Set(new int[]{playerTurn,IsCombo(playerTurn,i),1},comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),1})+1);
					}
					 
					if (cardDatabase.cards[boardCard[playerTurn,i].cardID].type2==CardData.CardType.heal)
					{
						comboType.Set(new int[]{playerTurn,IsCombo(playerTurn,i),2},comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),2})+1);
					}
				}
		    }
	
		    for (int i=0; i<9; i++)
		    {
				// The first group in slot order with more than two symbols becomes chosenCombo.
				// After that chosenCombo is no longer -1, so only one group is picked per pass.
				if ((boardCard[playerTurn,i]!=null)&&(IsCombo(playerTurn,i)>-1)&&(comboSize[playerTurn,IsCombo(playerTurn,i)]>2)&&(chosenCombo==-1))
				{
					chosenCombo=IsCombo(playerTurn,i);
					// Type choice: attack (1) if the group has any attack symbol, defend (2) if
					// defend beats attack, heal (3) if heal beats both. The power is the chosen
					// type's symbol count. Example: attack 1, defend 2, heal 0 gives defend with
					// power 2.
					chosenComboType=0;
	
					if (comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0})>0)
					{
						chosenComboType=1;
					}
					
					if (comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),1})>comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0}))
					{
						chosenComboType=2;
					}
					
					if ((comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),2})>comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0}))&&(comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),2})>comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),1})))
					{
						chosenComboType=3;
					}

					if (chosenComboType>0)
					{
						chosenComboPower=comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),chosenComboType-1});
					}

					if ((comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0})<1)&&(comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),1})<1)&&(comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),2})<1))
					{
						chosenComboType=4;
					}

					// A tie with the dominant type opens the tie-break box and allows each tied
					// type. Example: attack 2, defend 2 keeps attack as the type and lets the
					// player choose attack or defend.
					trinityAllow[0]=false;
					trinityAllow[1]=false;
					trinityAllow[2]=false;
					trinityChoice=0;

					if (chosenComboType==1)
					{
						trinityAllow[0]=true;

						if (comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0})==comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),1}))
						{
							showTrinityBox=true;
							trinityAllow[1]=true;
						}

						if (comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0})==comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),2}))
						{
							showTrinityBox=true;
							trinityAllow[2]=true;
						}
					}

					if (chosenComboType==2)
					{
						trinityAllow[1]=true;

						if (comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),1})==comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0}))
						{
							showTrinityBox=true;
							trinityAllow[0]=true;
						}

						if (comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),1})==comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),2}))
						{
							showTrinityBox=true;
							trinityAllow[2]=true;
						}
					}

					if (chosenComboType==3)
					{
						trinityAllow[2]=true;

						if (comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),2})==comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),0}))
						{
							showTrinityBox=true;
							trinityAllow[0]=true;
						}

						if (comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),2})==comboType.Get(new int[]{playerTurn,IsCombo(playerTurn,i),1}))
						{
							showTrinityBox=true;
							trinityAllow[1]=true;
						}
					}
				}
		    }
		}

		if (showTrinityBox)
		{
			// While the tie-break is open, trinityTime counts up and wait is topped up to 2
			// whenever it runs out. A choice is accepted only for an allowed type.
			// chosenComboPower needs no change, since an allowed type has the same count as the
			// dominant one.
			trinityTime++;

			if (wait<1)
			{
				wait=2;
			}

			if ((trinityChoice>0)&&(trinityAllow[trinityChoice-1]))
			{
				showTrinityBox=false;
				chosenComboType=trinityChoice;
				wait=2;
			}
		}

		if (!showTrinityBox)
		{
			// trinityTime restarts when the box closes, so the computer's random fallback waits
			// another 100 steps next time.
			trinityTime=0;
		}

		// State 4 walks the slots one per step while wait is below 1, firing combo-triggered
		// effects of enabled cards in the chosen group. combo always fires; atkCombo, defCombo and
		// healCombo fire only for types 1, 2 and 3; comboWithZ fires when a card with ID
		// activationZ is in the same group. comboEffectUsed stops a repeat, and each firing sets
		// wait to 2.
		if ((turnState==4)&&(!waitForTarget)&&(wait<1)&&(chosenSlot<9)&&(!showTrinityBox))
		{
			if ((boardCard[playerTurn,chosenSlot]!=null)&&(IsCombo(playerTurn,chosenSlot)==chosenCombo)&&(!boardCard[playerTurn,chosenSlot].disabled)&&(!boardCard[playerTurn,chosenSlot].comboEffectUsed))
			{
				if (cardDatabase.cards[boardCard[playerTurn,chosenSlot].cardID].activation==CardData.CardActivation.combo)
				{
					wait=2;
					activateEffect(boardCard[playerTurn,chosenSlot]);
					boardCard[playerTurn,chosenSlot].comboEffectUsed=true;
				}

				if ((cardDatabase.cards[boardCard[playerTurn,chosenSlot].cardID].activation==CardData.CardActivation.atkCombo)&&(chosenComboType==1))
				{
					wait=2;
					activateEffect(boardCard[playerTurn,chosenSlot]);
					boardCard[playerTurn,chosenSlot].comboEffectUsed=true;
				}

				if ((cardDatabase.cards[boardCard[playerTurn,chosenSlot].cardID].activation==CardData.CardActivation.defCombo)&&(chosenComboType==2))
				{
					wait=2;
					activateEffect(boardCard[playerTurn,chosenSlot]);
					boardCard[playerTurn,chosenSlot].comboEffectUsed=true;
				}

				if ((cardDatabase.cards[boardCard[playerTurn,chosenSlot].cardID].activation==CardData.CardActivation.healCombo)&&(chosenComboType==3))
				{
					wait=2;
					activateEffect(boardCard[playerTurn,chosenSlot]);
					boardCard[playerTurn,chosenSlot].comboEffectUsed=true;
				}

				if (cardDatabase.cards[boardCard[playerTurn,chosenSlot].cardID].activation==CardData.CardActivation.comboWithZ)
				{
					for (int i=0; i<9; i++)
					{
						if ((boardCard[playerTurn,i]!=null)&&(boardCard[playerTurn,i].cardID==cardDatabase.cards[boardCard[playerTurn,chosenSlot].cardID].activationZ)&&(!boardCard[playerTurn,chosenSlot].comboEffectUsed)&&(chosenSlot!=i)&&(IsCombo(playerTurn,chosenSlot)==IsCombo(playerTurn,i))&&(IsCombo(playerTurn,chosenSlot)!=-1)&&(IsCombo(playerTurn,i)!=-1))
						{
							wait=2;
							activateEffect(boardCard[playerTurn,chosenSlot]);
							boardCard[playerTurn,chosenSlot].comboEffectUsed=true;
						}
					}
				}
			}

			chosenSlot++;
		}

		if ((turnState==5)&&(!waitForTarget)&&(wait<1)&&(!showTrinityBox))
		{
			// State 5 calls playerAction for the chosen type. Types 0 and 4 make the same call
			// with zero power, and types 1 to 3 pass chosenComboPower.
			if (chosenComboType==0)
			{
				playerAction(-1,-1,0,0,true,playerTurn,9,0,0);
			}
			
			if (chosenComboType==1)
			{
				playerAction(1,1,0,0,false,playerTurn,9,1,chosenComboPower);
			}
			
			if (chosenComboType==2)
			{
				playerAction(0,-1,0,0,true,playerTurn,9,2,chosenComboPower);
			}
			
			if (chosenComboType==3)
			{
				playerAction(-1,0,1,0,false,playerTurn,9,3,chosenComboPower);
			}

			if (chosenComboType==4)
			{
				playerAction(-1,-1,0,0,true,playerTurn,9,0,0);
			}
		}

		// These totals collect the resolved combo's size and attack power for the achievement
		// checks below.
		totalComboPower=0;
		totalComboSize=0;

		// Target resolution waits for wait below 1 and for the tie-break box to be closed, and the
		// picked target must be on layer 0 or 9.
		if ((waitForTarget)&&(selectedTarget>-1)&&(wait<1)&&(!showTrinityBox))
		{
			if ((target[selectedTarget].layer==0)||(target[selectedTarget].layer==9)||(selectedTarget==38))
			{
				showActionBox=false;
				placeEffectProcessed=true;

				// Targets 0 to 9 belong to player 0 and 10 to 19 to player 1, with slot 9 as the
				// heart. Example: 14 gives player 1, slot 4.
				selectedPlayer=0;
				selectedSlot=selectedTarget;

				if (selectedTarget>9)
				{
					selectedPlayer=1;
					selectedSlot=selectedSlot-10;
				}

				// A combo action (source 9) takes every enabled card in the chosen group. Each
				// adds 1 to the size. Unless the target is 38, each card with a symbol of the
				// chosen type sends a projectile of power 1 plus its comboBonus, and attack power
				// is summed. Example: three attack cards, one with comboBonus 2, give 1 + 1 + 3 =
				// 5 and unlock FiveDamage for player 0.
				if (savedActionSource==9)
				{
					firstComboCard=true;

					for (int i=0; i<9; i++)
					{
						if ((boardCard[savedActionPlayer,i]!=null)&&(IsCombo(savedActionPlayer,i)==chosenCombo)&&(!boardCard[savedActionPlayer,i].disabled))
						{
							totalComboSize=totalComboSize+1;

							if (selectedTarget!=38)
							{
								tempPower=1+cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].comboBonus;

								// A comboBonusWithZ card gets its bonus only while a card with ID
								// activationZ is in the same group; otherwise its power is 1.
								if (cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].comboBonusWithZ)
								{
									tempPower=1;

									for (int ii=0; ii<9; ii++)
									{
										if ((boardCard[savedActionPlayer,ii]!=null)&&(boardCard[savedActionPlayer,ii].cardID==cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].activationZ)&&(i!=ii)&&(IsCombo(savedActionPlayer,i)==IsCombo(savedActionPlayer,ii)))
										{
											tempPower=1+cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].comboBonus;
										}
									}
								}

								if (chosenComboType==1)
								{
									if ((cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].type==CardData.CardType.attack)||(cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].type2==CardData.CardType.attack))
									{
										GenericAttackProjectile(boardCard[savedActionPlayer,i],selectedTarget,tempPower,0);
										totalComboPower=totalComboPower+tempPower;
									}
								}

								if (chosenComboType==2)
								{
									if ((cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].type==CardData.CardType.defend)||(cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].type2==CardData.CardType.defend))
									{
										GenericDefenseProjectile(boardCard[savedActionPlayer,i],selectedTarget,tempPower,0);
									}
								}

								if (chosenComboType==3)
								{
									if ((cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].type==CardData.CardType.heal)||(cardDatabase.cards[boardCard[savedActionPlayer,i].cardID].type2==CardData.CardType.heal))
									{
										GenericHealProjectile(boardCard[savedActionPlayer,i],selectedTarget,0);
									}
								}
							}

							// Cards without comboStay play the combo effect and are marked
							// waitGrave, and only the first of them plays the activation sound.
							if (!boardCard[savedActionPlayer,i].comboStay)
							{
								ParticleSystem fx=UnityEngine.Object.Instantiate(boardCard[savedActionPlayer,i].comboFx[chosenComboType],boardCard[savedActionPlayer,i].transform.position,Quaternion.identity) as ParticleSystem;
								fx.transform.Translate(0f,0f,-1.1f);
								Destroy(fx.gameObject,1f);
								boardCard[savedActionPlayer,i].waitGrave=true;

								if (firstComboCard)
								{
									Sounds.Play("Gameplay_Card_Combo_Activation",1f,0f,true);
								}

								firstComboCard=false;
							}
						}
					}

					trinityChoice=0;

					// Marked cards leave the board for the grave, so the next combo scan rebuilds
					// the groups without them.
					for (int i=0; i<9; i++)
					{
						if ((boardCard[savedActionPlayer,i]!=null)&&(boardCard[savedActionPlayer,i].waitGrave))
						{
							boardCard[savedActionPlayer,i].location=Card.CardLocation.grave;
							boardCard[savedActionPlayer,i]=null;
						}
					}
				}

				// Single-card effects need a source slot below 9, a target other than 38 and a
				// source still on the board. Each effect is tested in turn, and the later tests
				// check the source again because an earlier one may have removed it.
				if ((savedActionSource<9)&&(selectedTarget!=38)&&(boardCard[savedActionPlayer,savedActionSource]!=null))
				{
					if ((cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.atk))
					{
						GenericAttackProjectile(boardCard[savedActionPlayer,savedActionSource],selectedTarget,cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effectPower,50);
					}

					// A def effect fires only at a heart (slot 9).
					if ((cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.def)&&(selectedSlot==9))
					{
						GenericDefenseProjectile(boardCard[savedActionPlayer,savedActionSource],selectedTarget,cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effectPower,50);
					}

					if ((cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.heal))
					{
						GenericHealProjectile(boardCard[savedActionPlayer,savedActionSource],selectedTarget,50);
					}

					if ((cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.remove)&&(selectedSlot<9))
					{
						// remove and the later mass removals clear the board entry only when
						// RemoveCard returns true.
						if (boardCard[selectedPlayer,selectedSlot].RemoveCard())
						{
							boardCard[selectedPlayer,selectedSlot]=null;
						}
					}

					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.rotate)&&(selectedSlot<9))
					{
						boardCard[selectedPlayer,selectedSlot].rotated=!boardCard[selectedPlayer,selectedSlot].rotated;
						Sounds.Play("Gameplay_Card_Moving",1f,0f,true);
						boardCard[selectedPlayer,selectedSlot].connectionSparkleCheck=10;
					}

					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.kill)&&(selectedSlot<9))
					{
						// kill disables the target. Before state 4, a card that did end up
						// disabled is also marked fullyDead at once.
						boardCard[selectedPlayer,selectedSlot].DisableCard();

						if (turnState<4)
						{
							if (boardCard[selectedPlayer,selectedSlot].disabled)
							{
								boardCard[selectedPlayer,selectedSlot].fullyDead=true;
							}
						}
					}

					// movePatrolX moves the source card itself by one column: left while moveDirX
					// is false and right while it is true. The left column or an occupied left
					// neighbour blocks left, and the right column or an occupied right neighbour
					// blocks right. A blocked direction flips the flag first. Example: a card in
					// slot 3 heading left flips and moves to 4 if that slot is free.
					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.movePatrolX)&&(selectedSlot<9))
					{
						allowMove1=true;
						allowMove2=true;
						moveCard=boardCard[savedActionPlayer,savedActionSource];

						if ((moveCard.locationPlacement==0)||(moveCard.locationPlacement==3)||(moveCard.locationPlacement==6))
						{
							allowMove1=false;
						}

						if ((allowMove1)&&(boardCard[moveCard.owner,moveCard.locationPlacement-1]!=null))
						{
							allowMove1=false;
						}

						if ((moveCard.locationPlacement==2)||(moveCard.locationPlacement==5)||(moveCard.locationPlacement==8))
						{
							allowMove2=false;
						}

						if ((allowMove2)&&(boardCard[moveCard.owner,moveCard.locationPlacement+1]!=null))
						{
							allowMove2=false;
						}

						if ((!allowMove1)&&(!moveCard.moveDirX))
						{
							moveCard.moveDirX=true;
						}

						if ((!allowMove2)&&(moveCard.moveDirX))
						{
							moveCard.moveDirX=false;
						}

						if ((!allowMove1)&&(!moveCard.moveDirX))
						{
							moveCard.moveDirX=true;
						}

						if ((allowMove1)&&(!moveCard.moveDirX))
						{
							boardCard[moveCard.owner,moveCard.locationPlacement]=null;
							moveCard.locationPlacement--;
							boardCard[moveCard.owner,moveCard.locationPlacement]=moveCard;
							Sounds.Play("Gameplay_Card_Moving",1f,0f,true);
							moveCard.connectionSparkleCheck=10;
						}

						if ((allowMove2)&&(moveCard.moveDirX))
						{
							boardCard[moveCard.owner,moveCard.locationPlacement]=null;
							moveCard.locationPlacement++;
							boardCard[moveCard.owner,moveCard.locationPlacement]=moveCard;
							Sounds.Play("Gameplay_Card_Moving",1f,0f,true);
							moveCard.connectionSparkleCheck=10;
						}

						moveCard=null;
					}

					// movePatrolY does the same across rows, outside the tutorial: +3 while
					// moveDirY is false and -3 while it is true. Slots 6 to 8 block +3, and slots
					// 0 to 2 block -3.
					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(!Tutorial)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.movePatrolY)&&(selectedSlot<9))
					{
						allowMove1=true;
						allowMove2=true;
						moveCard=boardCard[savedActionPlayer,savedActionSource];

						if ((moveCard.locationPlacement==6)||(moveCard.locationPlacement==7)||(moveCard.locationPlacement==8))
						{
							allowMove1=false;
						}

						if ((allowMove1)&&(boardCard[moveCard.owner,moveCard.locationPlacement+3]!=null))
						{
							allowMove1=false;
						}

						if ((moveCard.locationPlacement==0)||(moveCard.locationPlacement==1)||(moveCard.locationPlacement==2))
						{
							allowMove2=false;
						}

						if ((allowMove2)&&(boardCard[moveCard.owner,moveCard.locationPlacement-3]!=null))
						{
							allowMove2=false;
						}

						if ((!allowMove1)&&(!moveCard.moveDirY))
						{
							moveCard.moveDirY=true;
						}

						if ((!allowMove2)&&(moveCard.moveDirY))
						{
							moveCard.moveDirY=false;
						}

						if ((!allowMove1)&&(!moveCard.moveDirY))
						{
							moveCard.moveDirY=true;
						}

						if ((allowMove1)&&(!moveCard.moveDirY))
						{
							boardCard[moveCard.owner,moveCard.locationPlacement]=null;
							moveCard.locationPlacement=moveCard.locationPlacement+3;
							boardCard[moveCard.owner,moveCard.locationPlacement]=moveCard;
							Sounds.Play("Gameplay_Card_Moving",1f,0f,true);
							moveCard.connectionSparkleCheck=10;
						}

						if ((allowMove2)&&(moveCard.moveDirY))
						{
							boardCard[moveCard.owner,moveCard.locationPlacement]=null;
							moveCard.locationPlacement=moveCard.locationPlacement-3;
							boardCard[moveCard.owner,moveCard.locationPlacement]=moveCard;
							Sounds.Play("Gameplay_Card_Moving",1f,0f,true);
							moveCard.connectionSparkleCheck=10;
						}

						moveCard=null;
					}

					// replaceHand sends the acting player's whole hand to the grave and refills
					// it: targetX 0 calls FillHand with true and targetX 1 with false.
					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.replaceHand))
					{
						foreach (var card in cardList.Select((item,index) => new {item,index}))
						{
							if ((card.item.owner==savedActionPlayer)&&(card.item.location==Card.CardLocation.hand))
							{
								card.item.location=Card.CardLocation.grave;
							}
						}

						if (cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].targetX==0)
						{
							FillHand(savedActionPlayer,true);
						}

						if (cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].targetX==1)
						{
							FillHand(savedActionPlayer,false);
						}
					}

					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.comboStay)&&(selectedSlot<9))
					{
						// comboStay marks the target so it stays on the board when its combo
						// resolves.
						boardCard[selectedPlayer,selectedSlot].comboStay=true;
					}

					// randomMove scans from a random slot, stepping forward past occupied slots
					// and wrapping after 8, for an empty slot, and moves the source card there if
					// one is found.
					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.randomMove)&&(selectedSlot<9))
					{
						allowMove1=false;
						tempTeleportLocation=UnityEngine.Random.Range(0,9);

						for (int i=0; i<9; i++)
						{
							if ((boardCard[savedActionPlayer,tempTeleportLocation]==null)&&(tempTeleportLocation!=boardCard[savedActionPlayer,savedActionSource].locationPlacement)&&(!allowMove1))
							{
								allowMove1=true;
							}

							if ((boardCard[savedActionPlayer,tempTeleportLocation]!=null)&&(!allowMove1))
							{
								tempTeleportLocation=tempTeleportLocation+1;

								if (tempTeleportLocation>8)
								{
									tempTeleportLocation=0;
								}
							}
						}

						if (allowMove1)
						{
							moveCard=boardCard[savedActionPlayer,savedActionSource];
							boardCard[moveCard.owner,moveCard.locationPlacement]=null;
							moveCard.locationPlacement=tempTeleportLocation;
							boardCard[moveCard.owner,tempTeleportLocation]=moveCard;
							Sounds.Play("Gameplay_Card_Moving",1f,0f,true);
						}
					}

					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.healAll))
					{
						// healAll sends one heal projectile for each disabled card it finds.
						for (int i=0; i<9; i++)
						{
							if ((boardCard[selectedPlayer,i]!=null)&&(boardCard[selectedPlayer,i].disabled))
							{
								GenericHealProjectile(boardCard[savedActionPlayer,savedActionSource],i+(savedActionPlayer*10),50);
							}
						}
					}

					// allCardsToDef turns cards outside the chosen group into 1-power defense
					// projectiles at the target when RemoveCard succeeds, then waits 15 steps.
					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.allCardsToDef))
					{
						for (int i=0; i<9; i++)
						{
							if ((boardCard[savedActionPlayer,i]!=null)&&(IsCombo(savedActionPlayer,i)!=chosenCombo)&&(boardCard[selectedPlayer,i].RemoveCard()))
							{
								GenericDefenseProjectile(boardCard[savedActionPlayer,i],selectedTarget,1,50);
								boardCard[selectedPlayer,i]=null;
							}
						}

						wait=15;
					}

					// removeAll clears the selected player's board, sparing the chosen group when
					// that board is the current player's. With target anyPlayer it clears both
					// boards, sparing the current player's cards in the source's group.
					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.removeAll))
					{
						if (cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].target!=CardData.CardTarget.anyPlayer)
						{
							for (int i=0; i<9; i++)
							{
								allowMove1=true;

								if ((selectedPlayer==playerTurn)&&(chosenCombo>-1)&&(IsCombo(selectedPlayer,i)==chosenCombo))
								{
									allowMove1=false;
								}

								if ((allowMove1)&&(boardCard[selectedPlayer,i]!=null)&&(boardCard[selectedPlayer,i].RemoveCard()))
								{
									boardCard[selectedPlayer,i]=null;
								}
							}
						}

						else
						{
							for (int ii=0; ii<2; ii++)
							{
								for (int i=0; i<9; i++)
								{
									if (boardCard[ii,i]!=null)
									{
										allowMove1=true;

										if ((ii==playerTurn)&&(IsCombo(ii,i)==IsCombo(ii,savedActionSource))&&(IsCombo(ii,i)>-1))
										{
											allowMove1=false;
										}

										if ((allowMove1)&&(boardCard[ii,i].RemoveCard()))
										{
											boardCard[ii,i]=null;
										}
									}
								}
							}
						}
					}

					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.rotateAll))
					{
						// rotateAll flips every card on the selected board, or on both boards for
						// anyPlayer, and plays the move sound once.
						bool soundPlayed=false;

						if (cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].target!=CardData.CardTarget.anyPlayer)
						{
							for (int i=0; i<9; i++)
							{
								if (boardCard[selectedPlayer,i]!=null)
								{
									boardCard[selectedPlayer,i].rotated=!boardCard[selectedPlayer,i].rotated;
									boardCard[selectedPlayer,i].connectionSparkleCheck=10;

									if (!soundPlayed)
									{
										Sounds.Play("Gameplay_Card_Moving",1f,0f,true);
										soundPlayed=true;
									}
								}
							}
						}

						if (cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].target==CardData.CardTarget.anyPlayer)
						{
							for (int ii=0; ii<2; ii++)
							{
								for (int i=0; i<9; i++)
								{
									if (boardCard[ii,i]!=null)
									{
										boardCard[ii,i].rotated=!boardCard[ii,i].rotated;
										boardCard[ii,i].connectionSparkleCheck=10;

										if (!soundPlayed)
										{
											Sounds.Play("Gameplay_Card_Moving",1f,0f,true);
											soundPlayed=true;
										}
									}
								}
							}
						}
					}

					if ((boardCard[savedActionPlayer,savedActionSource]!=null)&&(cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effect==CardData.CardEffect.discard))
					{
						// discard launches commonProjectiles[3] at the selected player's deck
						// counter, carrying effectPower, then waits 100 steps.
						Projectile projectile=UnityEngine.Object.Instantiate(boardCard[savedActionPlayer,savedActionSource].commonProjectiles[3],boardCard[savedActionPlayer,savedActionSource].transform.position,Quaternion.identity) as Projectile;
						projectile.master=this;
						projectile.tutorial=false;

						if (Tutorial)
						{
							projectile.tutorial=true;
						}

						projectile.transform.parent=transform;
						projectile.targetPlayer=selectedPlayer;
						projectile.targetPos=deckText[projectile.targetPlayer].transform.position;
						projectile.hitArgument=cardDatabase.cards[boardCard[savedActionPlayer,savedActionSource].cardID].effectPower;
						projectile.onHit=Projectile.HitType.discard;
						Sounds.Play("Gameplay_Attack_Projectile_Shoots",1f,0.25f,true);
						wait=100;
					}
				}

				// All 38 targets go back to layer 8, so none stays selectable after the pick.
				for (int i=0; i<38; i++)
				{
					target[i].layer=8;
				}

				selectedTarget=-1;
				waitForTarget=false;
				stateDone=true;

				// A source card flagged toBeRemoved leaves the board once its action is done.
				if ((savedActionSource>-1)&&(savedActionSource<9)&&(boardCard[savedActionPlayer,savedActionSource]!=null)&&(boardCard[savedActionPlayer,savedActionSource].toBeRemoved))
				{
					if (boardCard[savedActionPlayer,savedActionSource].RemoveCard())
					{
						boardCard[savedActionPlayer,savedActionSource]=null;
					}
				}

				// The attackCard cards that GenericAttackProjectile marked fire only now, so their
				// action does not replace the one that launched the attack.
				for (int i=0; i<18; i++)
				{
					// i / 9 is the player and i % 9 the slot; i 13 is player 1, slot 4.
					if ((boardCard[i/9,i%9]!=null)&&(boardCard[i/9,i%9].otherEffectUsed)&&(cardDatabase.cards[boardCard[i/9,i%9].cardID].activation==CardData.CardActivation.attackCard))
					{
						activateEffect(boardCard[i/9,i%9]);
					}
				}
			}
		}

		// Achievements count only for player 0's combos: more than 4 damage, more than 9 damage,
		// more than 5 cards and more than 8 cards.
		if ((totalComboPower>4)&&(playerTurn==0))
		{
			Achievements.Unlock("FiveDamage");
		}

		if ((totalComboPower>9)&&(playerTurn==0))
		{
			Achievements.Unlock("TenDamage");
		}

		if ((totalComboSize>5)&&(playerTurn==0))
		{
			Achievements.Unlock("SixCombo");
		}

		if ((totalComboSize>8)&&(playerTurn==0))
		{
			Achievements.Unlock("NineCombo");
		}
		
		// Round-end checks run only outside a countdown. A player at 0 health or below loses the
		// round, and so does a current player with an empty hand or with no free slot during
		// placement. winRound receives the other player's index and 0, 1 or 2 for these three
		// cases.
		if (winWait<1)
		{
			if (player[0].health<1)
			{
				winRound(1,0);
			}

			if (player[1].health<1)
			{
				winRound(0,0);
			}

			if ((outOfCards)&&(playerTurn==0))
			{
				winRound(1,1);
			}

			if ((outOfCards)&&(playerTurn==1))
			{
				winRound(0,1);
			}

			if ((turnState==2)&&(!stateDone))
			{
				// Placement with no empty own slot counts as being unable to place a card.
				cantPlaceCard=true;

				for (int i=0; i<9; i++)
				{
					if (boardCard[playerTurn,i]==null)
					{
						cantPlaceCard=false;
					}
				}

				if ((cantPlaceCard)&&(playerTurn==0))
				{
					winRound(1,2);
				}

				if ((cantPlaceCard)&&(playerTurn==1))
				{
					winRound(0,2);
				}
			}
		}

		// The countdown runs down to 1 and stops there, so this acts once. A player who has
		// reached RoundsToWin wins the game; otherwise a new round starts through the Restart
		// coroutine.
		if (winWait>1)
		{
			winWait=winWait-1;

			if (winWait<2)
			{
				if (P1Rounds>=RoundsToWin)
				{
					winGame(0);
				}

				if (P2Rounds>=RoundsToWin)
				{
					winGame(1);
				}

				if ((P1Rounds<RoundsToWin)&&(P2Rounds<RoundsToWin))
				{
					StartCoroutine(Restart());
				}
			}
		}
	}
}
