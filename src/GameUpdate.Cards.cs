/*
 * Draws cards into a hand, discards from a deck, tracks combo groups of board slots, works out
 * which players and board cards an action may target, and tests whether two cards' arrows link on
 * a 3x3 board. Cards live in cardList and are told apart by owner and location, and deck order is
 * locationPlacement, lowest first. FillHand and DiscardCard share the lowestCard and lowestCardPos
 * fields as scratch space, and IsCombo keeps its answer in foundCombo as well. doesConnect is the
 * core link test: playerAction's status-5 filter and uselessArrows both call it, and uselessArrows
 * in turn feeds freeArrows and overallFreeArrows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class GameUpdate : MonoBehaviour {

    /// <summary>
    /// Tops player pl's hand up to five cards, taking deck cards in ascending locationPlacement, or
    /// descending when bottom is true. Each draw that finds the deck empty (while winWait is below
    /// 1) adds one point to a damage projectile aimed at pl's health text. A hand still empty after
    /// drawing ends the round for the other player. drawnCards is set at the end on every path.
    /// </summary>
    void FillHand(int pl, bool bottom) {
        // Count the cards pl already holds; handSize is rebuilt from cardList each time.
        player[pl].handSize=0;
        foreach (Card tempCard in cardList) {
            if (tempCard.owner==pl && tempCard.location==Card.CardLocation.hand) {
                player[pl].handSize+=1;
            }
        }
        // A hand of five or more gives zero or a negative count, so the draw loop below never
        // runs. Example: 3 cards in hand gives cardsToAdd 2.
        int cardsToAdd=5-player[pl].handSize;
        // The sound follows playerTurn, not pl. One card gets the draw sound; more than one gets
        // the shuffle sound.
        if (cardsToAdd==1) {
				if (playerTurn==0) {Sounds.Play("Gameplay_Card_Drawing",1f,0.03f,true);}
                if (playerTurn==1) {Sounds.Play("Gameplay_Enemy_Draw_Card",1f,0.03f,true);}
        }
        if (cardsToAdd>1) {
				if (playerTurn==0) {Sounds.Play("Gameplay_Card_Shuffeling",1f,0.03f,true);}
                if (playerTurn==1) {Sounds.Play("Gameplay_Enemy_Shuffeling",1f,0.03f,true);}
        }
        int cardsNeeded=0;
        // Each pass takes one card. The chosen card leaves the deck, so the next pass can't pick
        // it again.
        for (int i=0; i<cardsToAdd; i++) {
            // Start past any placement so the first matching deck card always replaces it. The
            // search starts high when looking for the lowest placement, and low when bottom asks
            // for the highest.
            lowestCardPos=1000000;
            if (bottom) {lowestCardPos=-1000000;}
            lowestCard=null;
            foreach (Card tempCard in cardList) {
                if (tempCard.owner==pl && tempCard.location==Card.CardLocation.deck) {
                    if (!bottom && tempCard.locationPlacement<lowestCardPos) {
                        lowestCard=tempCard;
                        lowestCardPos=tempCard.locationPlacement;
                    }
                    if (bottom && tempCard.locationPlacement>lowestCardPos) {
                        lowestCard=tempCard;
                        lowestCardPos=tempCard.locationPlacement;
                    }
                }
            }
            if (lowestCard!=null) {
                lowestCard.location=Card.CardLocation.hand;
                lowestCard.locationPlacement=7;
            }
            // A failed draw counts toward damage only while winWait is below 1. Example: with 3 in
            // hand and 1 in the deck, the first pass draws the last card and the second finds
            // none, so cardsNeeded ends at 1.
            if (lowestCard==null && winWait<1) {
                cardsNeeded+=1;
            }
        }
        // Recount after drawing. This count, not cardsToAdd, decides the empty-hand loss below.
        player[pl].handSize=0;
        foreach (Card tempCard in cardList) {
            if (tempCard.owner==pl && tempCard.location==Card.CardLocation.hand) {
                player[pl].handSize+=1;
            }
        }

        // With no card in hand at all, the other player wins the round; 1 is passed as winRound's
        // second argument.
        if (player[pl].handSize<1) {
            if (pl==0) {winRound(1,1);}
            if (pl==1) {winRound(0,1);}
        }
        // The projectile flies from pl's deck counter to pl's health counter, carrying cardsNeeded
        // as its hit argument with the damage hit type. A deck short by two cards sends a single
        // projectile with argument 2.
        if (cardsNeeded>0 && winWait<1) {
            Projectile fireProjectile = Instantiate(attackProjectile, deckText[pl].transform.position, Quaternion.identity) as Projectile;
            fireProjectile.master=this;
            fireProjectile.tutorial=false;
            if (Tutorial) {fireProjectile.tutorial=true;}
            fireProjectile.transform.parent=this.transform;
            fireProjectile.targetPlayer=pl;
            fireProjectile.moveSpeed=50;
            fireProjectile.targetPos=healthText[pl].transform.position;
            fireProjectile.hitArgument=cardsNeeded;
            fireProjectile.onHit=Projectile.HitType.damage;
            fireProjectile.piercing=true;
			Sounds.Play("Gameplay_Attack_Projectile_Shoots",1f,1f,true);
            wait=100;
        }
        drawnCards=true;
    }
    /// <summary>
    /// Sends player pl's top deck card to the grave: the one with the lowest locationPlacement,
    /// which is the same card FillHand draws next when bottom is false. With an empty deck nothing
    /// moves and no sound plays.
    /// </summary>
    public void DiscardCard(int pl, bool playSound) {
        lowestCardPos=1000000;
        lowestCard=null;
        foreach (Card tempCard in cardList) {
            if (tempCard.owner==pl && tempCard.location==Card.CardLocation.deck && tempCard.locationPlacement<lowestCardPos) {
                lowestCard=tempCard;
                lowestCardPos=tempCard.locationPlacement;
            }
        }
        if (lowestCard!=null) {
            lowestCard.location=Card.CardLocation.grave;
            if (playSound) {Sounds.Play("Gameplay_Card_Deactivation_Of_Card",1f,0.03f,true);}
        }
    }
    /// <summary>
    /// Puts slot c2 of player pl into the combo group of slot c1. A group is named by a slot index
    /// from 0 to 8 and stored as a true entry at combo[pl, slot, group]. When c1 is in no group, a
    /// new group named c1 is opened holding both c1 and c2. After that first branch runs, c1
    /// reports group c1, so the second branch also runs and sets the same entry for c2 again.
    /// </summary>
    void SetCombo(int pl, int c1, int c2) {
        if (IsCombo(pl,c1)==-1) {
            combo.Set(new int[3] {pl,c1,c1},true);
            combo.Set(new int[3] {pl,c2,c1},true);
        }
        if (IsCombo(pl,c1)>-1) {
            combo.Set(new int[3] {pl,c2,IsCombo(pl,c1)},true);
        }
    }
    /// <summary>
    /// Returns the group of slot c1 for player pl. It returns -1 when the slot is in no group, or
    /// when pl is 2 or more or c1 is 9 or more. The loop does not stop at a match, so if several
    /// group entries are set the highest index wins.
    /// </summary>
    int IsCombo(int pl, int c1) {
        foundCombo=-1;
        for (int i=0;i<9;i++) {
            if (pl<2 && c1<9 && combo.Get(new int[3] {pl,c1,i})) {foundCombo=i;}
        }
        return foundCombo;
    }
    /// <summary>
    /// Prepares a targeting step for an action by actionPlayer from actionSource, which is a board
    /// slot 0 to 8, or above 8 for the chosen combo. allowedPlayers picks self (0), opponent (1) or
    /// both (2) as player targets. allowedCards picks own board (0), opponent board (1), both (2)
    /// or only the source card (3). allowedCardStatus filters by enabled, disabled, any, rotated,
    /// card ID equal to allowedX, or an arrow link to the source. Manual picks move candidate
    /// target objects to layer 0; random picks choose one at once.
    /// </summary>
    void playerAction(int allowedPlayers, int allowedCards, int allowedCardStatus, int allowedX, bool randomTarget, int actionPlayer, int actionSource, int aiInfoType, int aiInfoPower) {
        savedActionPlayer=actionPlayer;
        savedActionSource=actionSource;
        // The opponent is the other of the two players; any actionPlayer other than 0 gets
        // opponent 0.
        savedActionOpponent=0;
        if (savedActionPlayer==0) {savedActionOpponent=1;}
        // savedActionType is both the label written to actionText and the key for the immunity
        // checks below: 1 Attack, 2 Defense, 3 Revive, 4 Remove, 5 Rotate.
        savedActionType=aiInfoType;
        savedActionPower=aiInfoPower;
        if (savedActionType==0) {actionText.Write("",1);}
        if (savedActionType==1) {actionText.Write("Attack",1);}
        if (savedActionType==2) {actionText.Write("Defense",1);}
        if (savedActionType==3) {actionText.Write("Revive",1);}
        if (savedActionType==4) {actionText.Write("Remove",1);}
        if (savedActionType==5) {actionText.Write("Rotate",1);}
        showActionBox=false;
        // target indices: 0-8 and 10-18 are the board slots of players 0 and 1, 9 and 19 are the
        // players themselves, and 20-37 mark the source card, nine per player. Example: player 1
        // acting from slot 4 marks target 33.
        if (actionSource<9) {target[20+actionSource+actionPlayer*9].layer=0;}
        // A source above 8 stands for a combo, so every occupied slot of actionPlayer whose group
        // equals chosenCombo is marked instead of a single slot.
        if (actionSource>8) {
            for (int i=0; i<9; i++) {
                if (boardCard[actionPlayer,i]!=null && IsCombo(actionPlayer,i)==chosenCombo) {
                    target[20+i+actionPlayer*9].layer=0;
                }
            }
        }
        // From here the step waits for a target. selectedTarget -1 means none is chosen yet, and
        // targetCount counts the candidates found.
        waitForTarget=true;
        selectedTarget=-1;
        targetCount=0;
        if (!randomTarget) {
            if (allowedPlayers==0 || allowedPlayers==2) {
                target[9+actionPlayer*10].layer=0;
                targetCount+=1;
            }
            if (allowedPlayers==1 || allowedPlayers==2) {
                target[9+savedActionOpponent*10].layer=0;
                targetCount+=1;
            }
            // b walks both boards, and allowTarget says whether board b is open under
            // allowedCards. Example: actionPlayer 1 with allowedCards 1 opens only board 0.
            // allowedCards 3 opens neither board, leaving only the source-card check further down.
            for (int b=0; b<2; b++) {
                allowTarget=false;
                if (b==0 && actionPlayer==0 && allowedCards==0) {allowTarget=true;}
                if (b==1 && actionPlayer==1 && allowedCards==0) {allowTarget=true;}
                if (b==0 && actionPlayer==1 && allowedCards==1) {allowTarget=true;}
                if (b==1 && actionPlayer==0 && allowedCards==1) {allowTarget=true;}
                if (allowedCards==2) {allowTarget=true;}
                if (allowTarget) {
                    for (int i=0; i<9; i++) {
                        if (boardCard[b,i]!=null) {
                            // Status filters first grant a card, then the checks below may take it
                            // back, so an immunity always beats a matching status.
                            allowCard=false;
                            if (allowedCardStatus==0 && !boardCard[b,i].disabled) {allowCard=true;}
                            if (allowedCardStatus==1 && boardCard[b,i].disabled) {allowCard=true;}
                            if (allowedCardStatus==2) {allowCard=true;}
                            if (allowedCardStatus==3 && boardCard[b,i].rotated) {allowCard=true;}
                            if (allowedCardStatus==4 && boardCard[b,i].cardID==allowedX) {allowCard=true;}
                            // Status 5 asks doesConnect whether the source card links to this card
                            // in their current orientations; the call may also spawn a sparkle.
                            if (allowedCardStatus==5 && doesConnect(boardCard[actionPlayer,actionSource],actionSource,boardCard[b,i],i,false)>-1) {allowCard=true;}
                            // Invincible cards can be targeted only by their own owner.
                            if (cardDatabase.cards[boardCard[b,i].cardID].invincible && boardCard[b,i].owner!=actionPlayer) {allowCard=false;}
                            // Each immunity blocks one action type: disable immunity blocks type
                            // 1, remove blocks 4, rotate blocks 5 and revive blocks 3.
                            if (cardDatabase.cards[boardCard[b,i].cardID].disableImmune && savedActionType==1) {allowCard=false;}
                            if (cardDatabase.cards[boardCard[b,i].cardID].removeImmune && savedActionType==4) {allowCard=false;}
                            if (cardDatabase.cards[boardCard[b,i].cardID].rotateImmune && savedActionType==5) {allowCard=false;}
                            if (cardDatabase.cards[boardCard[b,i].cardID].reviveImmune && savedActionType==3) {allowCard=false;}
                            // A card of the actor in the same combo group as the source is barred
                            // when that group's comboSize is above 2; members of a group of two
                            // stay targetable.
                            if (b==actionPlayer && actionSource<9 && IsCombo(b,i)>-1 && IsCombo(b,i)==IsCombo(actionPlayer,actionSource) && comboSize[b,IsCombo(b,i)]>2) {allowCard=false;}
                            if (allowCard) {
                                target[i+b*10].layer=0;
                                targetCount+=1;
                            }
                        }
                    }
                }
                // The source card alone. This check runs on each of the two passes of the b loop,
                // marking the same object each time and counting it once per pass.
                if (allowedCards==3) {
                    allowCard=false;
                    if (allowedCardStatus==0 && !boardCard[actionPlayer,actionSource].disabled) {allowCard=true;}
                    if (allowedCardStatus==1 && boardCard[actionPlayer,actionSource].disabled) {allowCard=true;}
                    if (allowedCardStatus==2) {allowCard=true;}
                    if (allowedCardStatus==3 && boardCard[actionPlayer,actionSource].rotated) {allowCard=true;}
                    if (allowedCardStatus==4 && boardCard[actionPlayer,actionSource].cardID==allowedX) {allowCard=true;}
                    if (allowCard) {
                        target[actionSource+actionPlayer*10].layer=0;
                        targetCount+=1;
                    }
                }
                // Any candidate found so far shows the action box and clears placeEffectProcessed.
                if (targetCount>0) {
                    showActionBox=true;
                    placeEffectProcessed=false;
                }
            }
        }
        // Random targeting gathers candidates into randomTargets with the same index scheme and
        // the same filters, then draws one.
        if (randomTarget) {
            // Clear the first 20 entries so picks left from an earlier call are gone.
            for (int i=0; i<20; i++) {
                randomTargets[i]=-1;
            }
            if (allowedPlayers==0 || allowedPlayers==2) {
                randomTargets[targetCount]=9+actionPlayer*10;
                targetCount+=1;
            }
            if (allowedPlayers==1 || allowedPlayers==2) {
                randomTargets[targetCount]=9+savedActionOpponent*10;
                targetCount+=1;
            }
            for (int b=0; b<2; b++) {
                allowTarget=false;
                if (b==0 && actionPlayer==0 && allowedCards==0) {allowTarget=true;}
                if (b==1 && actionPlayer==1 && allowedCards==0) {allowTarget=true;}
                if (b==0 && actionPlayer==1 && allowedCards==1) {allowTarget=true;}
                if (b==1 && actionPlayer==0 && allowedCards==1) {allowTarget=true;}
                if (allowedCards==2) {allowTarget=true;}
                if (allowTarget) {
                    for (int i=0; i<9; i++) {
                        if (boardCard[b,i]!=null) {
                            allowCard=false;
                            if (allowedCardStatus==0 && !boardCard[b,i].disabled) {allowCard=true;}
                            if (allowedCardStatus==1 && boardCard[b,i].disabled) {allowCard=true;}
                            if (allowedCardStatus==2) {allowCard=true;}
                            if (allowedCardStatus==3 && boardCard[b,i].rotated) {allowCard=true;}
                            if (allowedCardStatus==4 && boardCard[b,i].cardID==allowedX) {allowCard=true;}
                            if (allowedCardStatus==5 && doesConnect(boardCard[actionPlayer,actionSource],actionSource,boardCard[b,i],i,false)>-1) {allowCard=true;}
                            if (cardDatabase.cards[boardCard[b,i].cardID].invincible && boardCard[b,i].owner!=actionPlayer) {allowCard=false;}
                            if (cardDatabase.cards[boardCard[b,i].cardID].disableImmune && savedActionType==1) {allowCard=false;}
                            if (cardDatabase.cards[boardCard[b,i].cardID].removeImmune && savedActionType==4) {allowCard=false;}
                            if (cardDatabase.cards[boardCard[b,i].cardID].rotateImmune && savedActionType==5) {allowCard=false;}
                            if (cardDatabase.cards[boardCard[b,i].cardID].reviveImmune && savedActionType==3) {allowCard=false;}
                            if (b==actionPlayer && actionSource<9 && IsCombo(b,i)>-1 && IsCombo(b,i)==IsCombo(actionPlayer,actionSource) && comboSize[b,IsCombo(b,i)]>2) {allowCard=false;}
                            if (allowCard) {
                                randomTargets[targetCount]=i+b*10;
                                targetCount+=1;
                            }
                        }
                    }
                }
                // Here the b==0 guard adds the source card only once.
                if (allowedCards==3 && b==0) {
                    allowCard=false;
                    if (allowedCardStatus==0 && !boardCard[actionPlayer,actionSource].disabled) {allowCard=true;}
                    if (allowedCardStatus==1 && boardCard[actionPlayer,actionSource].disabled) {allowCard=true;}
                    if (allowedCardStatus==2) {allowCard=true;}
                    if (allowedCardStatus==3 && boardCard[actionPlayer,actionSource].rotated) {allowCard=true;}
                    if (allowedCardStatus==4 && boardCard[actionPlayer,actionSource].cardID==allowedX) {allowCard=true;}
                    if (allowCard) {
                        randomTargets[targetCount]=actionSource+actionPlayer*10;
                        targetCount+=1;
                    }
                }
            }
            // Random.Range with int bounds excludes the upper bound, so each gathered candidate is
            // equally likely. Example: 3 candidates give index 0, 1 or 2. The pick is moved to
            // layer 9 and wait is set to 15.
            if (targetCount>0) {
                selectedTarget=randomTargets[Random.Range(0,targetCount)];
                target[selectedTarget].layer=9;
                wait=15;
                placeEffectProcessed=false;
            }
        }
        // With no candidate in either mode, selectedTarget becomes 38, past every index used
        // above.
        if (targetCount<1) {
            selectedTarget=38;
        }
    }
    /// <summary>
    /// Tests whether cardA in slotA points an arrow at cardB in slotB and cardB points one back.
    /// The board is a 3x3 grid where slot = row*3 + column and row 0 is the top. Returns -1 for no
    /// link, otherwise the printed arrow of cardA that made the link, coded as on a numeric keypad:
    /// 8 up, 9 up-right, 6 right, 3 down-right, 2 down, 1 down-left, 4 left, 7 up-left. A rotated
    /// card's printed arrows point the opposite way on the board.
    /// </summary>
    int doesConnect(Card cardA, int slotA, Card cardB, int slotB, bool countPossibleRotation) {
        cardARotates=false;
        cardBRotates=false;
        // With countPossibleRotation set, a card whose data says it rotates itself before acting
        // (rotate effect, selfCard target, beforeAction activation) is tested in both
        // orientations. These lookups read cardA and cardB before the null check below.
        if (countPossibleRotation) {
            if (cardDatabase.cards[cardA.cardID].effect==CardData.CardEffect.rotate && cardDatabase.cards[cardA.cardID].target==CardData.CardTarget.selfCard && cardDatabase.cards[cardA.cardID].activation==CardData.CardActivation.beforeAction) {cardARotates=true;}
            if (cardDatabase.cards[cardB.cardID].effect==CardData.CardEffect.rotate && cardDatabase.cards[cardB.cardID].target==CardData.CardTarget.selfCard && cardDatabase.cards[cardB.cardID].activation==CardData.CardActivation.beforeAction) {cardBRotates=true;}
        }
        // Later matches overwrite earlier ones, so when several arrows link, the last matching
        // block decides the result.
        connectResult=-1;
        if (cardA!=null && cardB!=null) {
            // Unrotated cardA: each arrow points as printed, and the slot tests keep the neighbour
            // on the grid. Example: arrowUp needs slotA above 2 and cardB exactly 3 lower in
            // index, the row above.
            if (!cardA.rotated || cardARotates) {
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowUp && slotA>2 && slotA-slotB==3) {
                    // An unrotated cardB must show the opposite arrow. A rotated cardB must show
                    // the same printed arrow, which points the opposite way once turned.
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDown) {connectResult=8;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUp) {connectResult=8;}
                    }
                }
                // Up-right means slotB = slotA - 2, one row up and one column right, so slotA must
                // be outside the top row and the right column. Example: slot 4 links to slot 2.
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowUpRight && slotA>2 && slotA!=2 && slotA!=5 && slotA!=8 && slotA-slotB==2) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDownLeft) {connectResult=9;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUpRight) {connectResult=9;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowRight && slotA!=2 && slotA!=5 && slotA!=8 && slotA-slotB==-1) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowLeft) {connectResult=6;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowRight) {connectResult=6;}
                    }
                }
                // Down-right means slotB = slotA + 4, so slotA must be in the top two rows and
                // outside the right column.
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowDownRight && slotA<6 && slotA!=2 && slotA!=5 && slotA!=8 && slotA-slotB==-4) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUpLeft) {connectResult=3;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDownRight) {connectResult=3;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowDown && slotA<6 && slotA-slotB==-3) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUp) {connectResult=2;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDown) {connectResult=2;}
                    }
                }
                // Down-left means slotB = slotA + 2, so slotA must be outside the bottom row and
                // the left column.
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowDownLeft && slotA<6 && slotA!=0 && slotA!=3 && slotA!=6 && slotA-slotB==-2) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUpRight) {connectResult=1;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDownLeft) {connectResult=1;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowLeft && slotA!=0 && slotA!=3 && slotA!=6 && slotA-slotB==1) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowRight) {connectResult=4;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowLeft) {connectResult=4;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowUpLeft && slotA>2 && slotA!=0 && slotA!=3 && slotA!=6 && slotA-slotB==4) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDownRight) {connectResult=7;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUpLeft) {connectResult=7;}
                    }
                }
            }
            // Rotated cardA: each printed arrow is tested against the slot on the opposite side,
            // but the returned code still names the printed arrow. Example: a rotated card in slot
            // 4 with printed arrowDown links to slot 1 and returns 2.
            if (cardA.rotated || cardARotates) {
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowDown && slotA>2 && slotA-slotB==3) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDown) {connectResult=2;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUp) {connectResult=2;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowDownLeft && slotA>2 && slotA!=2 && slotA!=5 && slotA!=8 && slotA-slotB==2) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDownLeft) {connectResult=1;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUpRight) {connectResult=1;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowLeft && slotA!=2 && slotA!=5 && slotA!=8 && slotA-slotB==-1) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowLeft) {connectResult=4;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowRight) {connectResult=4;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowUpLeft && slotA<6 && slotA!=2 && slotA!=5 && slotA!=8 && slotA-slotB==-4) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUpLeft) {connectResult=7;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDownRight) {connectResult=7;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowUp && slotA<6 && slotA-slotB==-3) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUp) {connectResult=8;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDown) {connectResult=8;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowUpRight && slotA<6 && slotA!=0 && slotA!=3 && slotA!=6 && slotA-slotB==-2) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUpRight) {connectResult=9;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDownLeft) {connectResult=9;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowRight && slotA!=0 && slotA!=3 && slotA!=6 && slotA-slotB==1) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowRight) {connectResult=6;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowLeft) {connectResult=6;}
                    }
                }
                if (cardDatabase.cards[cardA.cardID].arrowSet.arrowDownRight && slotA>2 && slotA!=0 && slotA!=3 && slotA!=6 && slotA-slotB==4) {
                    if (!cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowDownRight) {connectResult=3;}
                    }
                    if (cardB.rotated || cardBRotates) {
                        if (cardDatabase.cards[cardB.cardID].arrowSet.arrowUpLeft) {connectResult=3;}
                    }
                }
            }
            // A card that is both disabled and fullyDead never links, whatever its arrows say.
            if (cardA.disabled && cardA.fullyDead) {connectResult=-1;}
            if (cardB.disabled && cardB.fullyDead) {connectResult=-1;}
            // A sparkle is spawned as a child of cardA only when its connectionSparkleCheck is 1.
            // Its local offset follows the returned code, placing it at that printed arrow, and it
            // is destroyed after 2 seconds.
            if (connectResult>0 && cardA.connectionSparkleCheck==1) {
                ParticleSystem connectSparkle = Instantiate(cardA.otherFx[2], cardA.transform.position, Quaternion.identity) as ParticleSystem;
                connectSparkle.transform.parent=cardA.transform;
                if (connectResult==4) {
                    connectSparkle.transform.localPosition=new Vector3(-1.9f,0,-1.1f);
                }
                if (connectResult==7) {
                    connectSparkle.transform.localPosition=new Vector3(-1.9f,2.5f,-1.1f);
                }
                if (connectResult==8) {
                    connectSparkle.transform.localPosition=new Vector3(0,2.5f,-1.1f);
                }
                if (connectResult==9) {
                    connectSparkle.transform.localPosition=new Vector3(1.9f,2.5f,-1.1f);
                }
                if (connectResult==6) {
                    connectSparkle.transform.localPosition=new Vector3(1.9f,0,-1.1f);
                }
                if (connectResult==3) {
                    connectSparkle.transform.localPosition=new Vector3(1.9f,-2.5f,-1.1f);
                }
                if (connectResult==2) {
                    connectSparkle.transform.localPosition=new Vector3(0,-2.5f,-1.1f);
                }
                if (connectResult==1) {
                    connectSparkle.transform.localPosition=new Vector3(-1.9f,-2.5f,-1.1f);
                }
                Destroy(connectSparkle.gameObject,2);
            }
        }

        return connectResult;
    }
    /// <summary>
    /// Counts cardA's printed arrows that can't be used from slotA on its owner's board. An arrow
    /// counts when it points off the grid, or at an occupied slot whose card is disabled or fails
    /// doesConnect. With disregardConnect, any occupied target slot counts. Arrows pointing at an
    /// empty slot on the grid never count. Neighbours use the same offsets as doesConnect, and
    /// cardA.rotated is seen only through doesConnect.
    /// </summary>
    int uselessArrows(Card cardA, int slotA, bool disregardConnect) {
        int total=0;
        if (cardDatabase.cards[cardA.cardID].arrowSet.arrowUp) {
            // A card in the top row has its up arrow pointing off the grid.
            if (slotA<3) {total+=1;}
            else if (boardCard[cardA.owner,slotA-3]!=null) {
                if (!disregardConnect) {
                    // The doesConnect calls here may spawn connection sparkles as a side effect.
                    if (boardCard[cardA.owner,slotA-3].disabled || doesConnect(cardA,slotA,boardCard[cardA.owner,slotA-3],slotA-3,false)<0) {total+=1;}
                }
                if (disregardConnect) {total+=1;}
            }
        }
        if (cardDatabase.cards[cardA.cardID].arrowSet.arrowUpRight) {
            // Example: slot 3 with arrowUpRight looks at slot 1, while slot 5, in the right
            // column, counts at once.
            if (slotA<3 || slotA==2 || slotA==5 || slotA==8) {total+=1;}
            else if (boardCard[cardA.owner,slotA-2]!=null) {
                if (!disregardConnect) {
                    if (boardCard[cardA.owner,slotA-2].disabled || doesConnect(cardA,slotA,boardCard[cardA.owner,slotA-2],slotA-2,false)<0) {total+=1;}
                }
                if (disregardConnect) {total+=1;}
            }
        }
        if (cardDatabase.cards[cardA.cardID].arrowSet.arrowRight) {
            if (slotA==2 || slotA==5 || slotA==8) {total+=1;}
            else if (boardCard[cardA.owner,slotA+1]!=null) {
                if (!disregardConnect) {
                    if (boardCard[cardA.owner,slotA+1].disabled || doesConnect(cardA,slotA,boardCard[cardA.owner,slotA+1],slotA+1,false)<0) {total+=1;}
                }
                if (disregardConnect) {total+=1;}
            }
        }
        if (cardDatabase.cards[cardA.cardID].arrowSet.arrowDownRight) {
            if (slotA>5 || slotA==2 || slotA==5 || slotA==8) {total+=1;}
            else if (boardCard[cardA.owner,slotA+4]!=null) {
                if (!disregardConnect) {
                    if (boardCard[cardA.owner,slotA+4].disabled || doesConnect(cardA,slotA,boardCard[cardA.owner,slotA+4],slotA+4,false)<0) {total+=1;}
                }
                if (disregardConnect) {total+=1;}
            }
        }
        if (cardDatabase.cards[cardA.cardID].arrowSet.arrowDown) {
            if (slotA>5) {total+=1;}
            else if (boardCard[cardA.owner,slotA+3]!=null) {
                if (!disregardConnect) {
                    if (boardCard[cardA.owner,slotA+3].disabled || doesConnect(cardA,slotA,boardCard[cardA.owner,slotA+3],slotA+3,false)<0) {total+=1;}
                }
                if (disregardConnect) {total+=1;}
            }
        }
        if (cardDatabase.cards[cardA.cardID].arrowSet.arrowDownLeft) {
            if (slotA>5 || slotA==0 || slotA==3 || slotA==6) {total+=1;}
            else if (boardCard[cardA.owner,slotA+2]!=null) {
                if (!disregardConnect) {
                    if (boardCard[cardA.owner,slotA+2].disabled || doesConnect(cardA,slotA,boardCard[cardA.owner,slotA+2],slotA+2,false)<0) {total+=1;}
                }
                if (disregardConnect) {total+=1;}
            }
        }
        if (cardDatabase.cards[cardA.cardID].arrowSet.arrowLeft) {
            if (slotA==0 || slotA==3 || slotA==6) {total+=1;}
            else if (boardCard[cardA.owner,slotA-1]!=null) {
                if (!disregardConnect) {
                    if (boardCard[cardA.owner,slotA-1].disabled || doesConnect(cardA,slotA,boardCard[cardA.owner,slotA-1],slotA-1,false)<0) {total+=1;}
                }
                if (disregardConnect) {total+=1;}
            }
        }
        if (cardDatabase.cards[cardA.cardID].arrowSet.arrowUpLeft) {
            if (slotA<3 || slotA==0 || slotA==3 || slotA==6) {total+=1;}
            else if (boardCard[cardA.owner,slotA-4]!=null) {
                if (!disregardConnect) {
                    if (boardCard[cardA.owner,slotA-4].disabled || doesConnect(cardA,slotA,boardCard[cardA.owner,slotA-4],slotA-4,false)<0) {total+=1;}
                }
                if (disregardConnect) {total+=1;}
            }
        }
        return total;
    }
    /// <summary>
    /// arrowCount minus every arrow that points off the grid or at an occupied slot. Example:
    /// arrowCount 3 in slot 0 with up, right and down arrows, slot 1 empty and slot 3 occupied: up
    /// and down count, giving 3 - 2 = 1.
    /// </summary>
    int freeArrows(Card cardA, int slotA) {
        return cardA.arrowCount-uselessArrows(cardA,slotA,true);
    }
    /// <summary>
    /// Like freeArrows, but an occupied slot costs an arrow only when its card is disabled or
    /// doesn't link back, so working links stay free. In the example above, an enabled linking card
    /// in slot 3 gives 3 - 1 = 2.
    /// </summary>
    int overallFreeArrows(Card cardA, int slotA) {
        return cardA.arrowCount-uselessArrows(cardA,slotA,false);
    }
}
