using UnityEngine;

public partial class GameUpdate : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// BattleSpeed is a percentage added on top of normal speed, so 0 runs at 1x and 50 runs at
		// 1.5x.
		Time.timeScale=1+(Profile.Variables["BattleSpeed"]/100f);
		tutorialState = 0;
		tutorialTimer = 0;
		tutorialBlock = false;
		showExitBox = false;
		Utility.UnusedVar(chosenComboPower);
		Utility.UnusedVar(effectOpponent);

		board1.CurrentFrame = Profile.Variables["Board"];
		board2.CurrentFrame = battleDatabase.battle[battleID].board;

		// initialize each element
		boardCard = new Card[2,9];
		// There is one entry per player for each of the 9 board slots, and the combo table holds 9
		// flags per slot.
		combo = new MultidimensionalArray<bool>(2,9,9);
		comboSize = new int[2,9];
		comboType = new MultidimensionalArray<int>(2,9,3);
		randomTargets = new int[20];
		trinityAllow = new bool[3];
		playerProtected = new bool[2];
		trinityPrio = new int[3];
		player[0].deckMin = 0;
		
		// make sure battle always happens at the end of a turn
		turnState = 0;
		
		// save power by disabling the other tallies
		for(int i=0;i<6;i++)
			roundCounter[i].gameObject.layer=8;
		
		// calc the round bars
		roundCounter[0].gameObject.layer=0;
		roundCounter[3].gameObject.layer=0;
		// The parent is shifted so the visible counters stay centred: x is 0.92 for one round,
		// 0.48 for two and 0 for three.
		roundCounterParent.transform.position=new Vector3(0.92f,0f,0f);
		if(RoundsToWin>1)
		{
			roundCounter[1].gameObject.layer=0;
			roundCounter[4].gameObject.layer=0;
			roundCounterParent.transform.position=new Vector3(0.48f,0f,0f);
		}
		if(RoundsToWin>2)
		{
			roundCounter[2].gameObject.layer=0;
			roundCounter[5].gameObject.layer=0;
			roundCounterParent.transform.position=new Vector3(0f,0f,0f);
		}
		
		// A counter switches to frame 1 for each round already won, up to three per player.
		if(P1Rounds>0)
			roundCounter[0].SetGfxFrame(1,false,false,true);
		if(P1Rounds>1)
			roundCounter[1].SetGfxFrame(1,false,false,true);
		if(P1Rounds>2)
			roundCounter[2].SetGfxFrame(1,false,false,true);
		if(P2Rounds>0)
			roundCounter[3].SetGfxFrame(1,false,false,true);
		if(P2Rounds>1)
			roundCounter[4].SetGfxFrame(1,false,false,true);
		if(P2Rounds>2)
			roundCounter[5].SetGfxFrame(1,false,false,true);

		// set optional health bar values
		if(Profile.Name=="HardPlaya")
		{
			// These profile names override the default starting health.
			player[0].health=4;
			player[1].health=8;
		}
		if(Profile.Name=="ReallyPlaya")
		{
			player[0].health=1;
			player[1].health=10;
		}

		// Health is written once here, after any override, so the display matches the value in
		// play.
		healthText[0].Write(""+player[0].health,1.0f);
		healthText[1].Write(""+player[1].health,1.0f);

		// For player 1, a saved deck string is a comma-separated list of card ids. Blank entries,
		// such as the one after a trailing comma, are skipped.
		if(PlayerDeck!=null && !Tutorial)
		{
			// build player 1 deck
			countCards=0;
			tempText = PlayerDeck;
			string[] cardIds;
			cardIds = tempText.Split(',');
			foreach(string element in cardIds)
			{			
				if(element.Trim()!=string.Empty)
				{
					// start a new card
					GameObject cardHolder=Instantiate(blankCard,cards.transform.position,Quaternion.identity) as GameObject;
					cardHolder.transform.parent=cards.transform;
					Card tempCard=cardHolder.GetComponent<Card>();
					if(tempCard!=null)
					{
						tempCard.owner=0;	
						cardHolder.transform.position=deckAnchor[tempCard.owner].transform.position;	
						cardHolder.transform.Translate(0,0,1);
						cardHolder.transform.localScale=new Vector3(0.4f,0.4f,1);
						// load from database
						tempCard.cardDatabase=cardDatabase;
						// Convert.ToInt32 throws on a non-numeric entry, so the deck string must
						// hold only ids.
						tempCard.SetCard(System.Convert.ToInt32(element));
						// dock it on the table by adding a placement
						tempCard.location=Card.CardLocation.deck;
						// locationPlacement is the card's index in the deck before shuffling.
						// deckMax ends as the number of cards built.
						tempCard.locationPlacement=countCards;
						countCards++;
						player[0].deckMax=countCards;
					}
				}
			}
			// mix up the deck
			shuffleDeck(0);
		}

		// check if we are loading a battle
		if(!Hotseat && Players==1 && !Tutorial && !Draft)
		{
			// build player 2 deck
			countCards=0;
			// The stage deck uses the same comma-separated id format as a saved deck.
			tempText = battleDatabase.battle[battleID].deck;
			string[] cardIds;
			cardIds = tempText.Split(',');
			foreach(string element in cardIds)
			{			
				if(element.Trim()!=string.Empty)
				{
					// start a new card
					GameObject cardHolder=Instantiate(blankCard,cards.transform.position,Quaternion.identity) as GameObject;
					cardHolder.transform.parent=cards.transform;
					Card tempCard=cardHolder.GetComponent<Card>();
					if(tempCard!=null)
					{
						tempCard.owner=1;
						cardHolder.transform.position=deckAnchor[tempCard.owner].transform.position;		
						cardHolder.transform.Translate(0,0,1);	
						cardHolder.transform.localScale=new Vector3(0.4f,0.4f,1);			
						// The opponent's cards are hidden so their faces are not shown.
						tempCard.hidden=true;
						// load from database
						tempCard.cardDatabase=cardDatabase;
						tempCard.SetCard(System.Convert.ToInt32(element));
						// dock it on the table by adding a placement
						tempCard.location=Card.CardLocation.deck;
						tempCard.locationPlacement=countCards;
						countCards++;
						player[1].deckMax=countCards;
					}
				}
			}
			// mix up the deck
			if(battleDatabase.battle[battleID].noShuffle==false)
			{
				// A stage flagged noShuffle keeps its cards in the order the database lists them.
				shuffleDeck(1);
			}
		}

		// check if we need a draft deck (as good as we can make it with no planning)
		if(!Hotseat && Players==1 && !Tutorial && Draft && LastWinner<0)
		{
			countCards=0;
			AiDraftDeck=string.Empty;
			// strategy for draft will be to take cards based on arbitrary score system (not based on player deck)
			int[] newCard = new int[100]; // holds the ids in a playout (the last possible card)
			int[] arrowCount = new int[8]; // total all the arrows used (might be useful)
			int[] deckCount = new int[200]; // total number of a specific card
			int atkTotal=0; // add all the attack cards
			int defTotal=0; // add all the defend cards
			int strategy=0; // 0=balanced 1=attack 2=defend
			int amount=25;
			int best;
			int bestPick;
			int healCards=0;
			bool legendary=false; // a legendary card was picked
			bool favourRepeats=false;
			// set up tallies
			for(int i=0;i<200;i++)
				deckCount[i]=0;

			int Atune=Random.Range(0,5);
			// pick the cards by rarity: 60 common, 25 uncommon, 5 rare or legendary
			for(int i=0;i<90;i++)
			{
				// first determine the tune of the deck
				if(Random.Range(0,100)>96)
									Atune++;
				if(Random.Range(0,100)>96)
									Atune+=2;


				// Random.Range on ints excludes the upper bound, so this gives about 0-1903, and
				// dividing by 10 gives about 0-190.
				newCard[i]=Random.Range(0+Random.Range(0,5),1900+Random.Range(0,5));
				newCard[i]=(newCard[i]/10); // there are 190 cards
				if(Random.Range(0,22)>16)
					newCard[i]=newCard[i]+Atune;
				if(Random.Range(0,22)<3)
					newCard[i]=newCard[i]-(Atune+1);
				// get rid of overflow issues
				if(newCard[i]>189)
					newCard[i]=190-newCard[i];
				if(newCard[i]>189)
					newCard[i]=0;
				if(newCard[i]<0)
					newCard[i]=0;
				// If the candidate is already in the pool 6 times, a new random id is drawn
				// instead.
				while(deckCount[newCard[i]]>5)
				{
					newCard[i]=Random.Range(0,190);
					if(newCard[i]>189)
						newCard[i]=0;
				}
				// Slots 0-59 must be common, 60-84 uncommon, and 85-89 rare or legendary. Each
				// loop redraws until the rarity matches, so the database must hold at least one
				// card of each rarity or the loop never ends.
				if(i<60)
				{
					while(cardDatabase.cards[newCard[i]].rarity!=CardData.CardRarity.common)
					{
						newCard[i]=Random.Range(0,190);
						if(newCard[i]>189)
							newCard[i]=0;
					}
				}
				if(i>59 && i<85)
				{
					while(cardDatabase.cards[newCard[i]].rarity!=CardData.CardRarity.uncommon)
					{
						newCard[i]=Random.Range(0,190);
						if(newCard[i]>189)
							newCard[i]=0;
					}
				}
				if(i>84)
				{
					while(cardDatabase.cards[newCard[i]].rarity!=CardData.CardRarity.rare && cardDatabase.cards[newCard[i]].rarity!=CardData.CardRarity.legendary)
					{
						newCard[i]=Random.Range(0,190);
						if(newCard[i]>189)
							newCard[i]=0;
					}
				}
				if(cardDatabase.cards[newCard[i]].type==CardData.CardType.attack)
					atkTotal++;
				if(cardDatabase.cards[newCard[i]].type==CardData.CardType.defend)
					defTotal++;

				deckCount[newCard[i]]++;
			}
			// figure out the strategy
			if(atkTotal>40)
				strategy=1;
			if(defTotal>40)
				strategy=2;
			if(atkTotal>25 && defTotal>25)
				strategy=Random.Range(0,2);
			// work out the size of the deck
			if(strategy==0)
				amount=28+Random.Range(0,15);
			if(strategy==1)
				amount=25+Random.Range(0,8);
			if(strategy==2)
				amount=30+Random.Range(0,20);
			if(amount>40)
				amount=40;
			// Range(0,100) above 50 happens for 49 of 100 values. When it does, cards that are
			// already picked earn +3 for each copy, which favours repeats.
			if(Random.Range(0,100)>50)
				favourRepeats=true;

			healCards=0;

			for(int i=0;i<amount;i++)
			{
				// The comparison is strict, so among equal scores the earliest slot in the pool
				// wins.
				best=-100;
				bestPick=0;
				for(int j=0;j<90;j++)
				{
					// Picked cards are marked by adding 10000 to their id, and this check skips
					// them as candidates.
					if(newCard[j]>-1 && newCard[j]<10000)
					{
						int fitness=Random.Range(0,6); // some randomness is good, too
						if(Random.Range(0,100)==10) // bonus for some really outside the box decks
							fitness+=10;
						if(strategy==1 && cardDatabase.cards[newCard[j]].type==CardData.CardType.attack) // attack strategy favors attack cards
							fitness+=10;
						if(strategy==2 && cardDatabase.cards[newCard[j]].type==CardData.CardType.defend) // defend strategy favors defend cards
							fitness+=10;
						if(cardDatabase.cards[newCard[j]].type==CardData.CardType.heal)
							fitness-=4;

						if(cardDatabase.cards[newCard[j]].type==CardData.CardType.magic && cardDatabase.cards[newCard[j]].arrowSet.Count()>0)
							fitness-=5;

						// Heal cards are pushed hard until at least 2 are in the deck. After that,
						// the heal-card threshold for each strategy decides how many more are
						// favoured.
						if(healCards<2 && cardDatabase.cards[newCard[j]].type==CardData.CardType.heal)
							fitness+=15; // favored starting heal
						if(strategy==0 && healCards<6 && cardDatabase.cards[newCard[j]].type==CardData.CardType.heal)
							fitness+=5;
						if(strategy==1 && healCards<4 && cardDatabase.cards[newCard[j]].type==CardData.CardType.heal)
							fitness+=5;
						if(strategy==2 && healCards<8 && cardDatabase.cards[newCard[j]].type==CardData.CardType.heal) // AI strategy - late in this strategy get a bunch of heal cards
							fitness+=8;
						// now evaluate based on arrows - try to make all cards have arrows to be found, avoid totally blank cards but we want a few ;-)
						fitness+=cardDatabase.cards[newCard[j]].arrowSet.Count()/2;
						// The tallies are filled in a different order: up is stored at 0, down at
						// 4, and so on. So an up arrow here is rewarded by the count of down
						// arrows already chosen, and each direction pairs with its opposite. For
						// example, 6 down arrows give +2 to a card with an up arrow.
						if(cardDatabase.cards[newCard[j]].arrowSet.arrowUp)
							fitness+=arrowCount[4]/3;
						if(cardDatabase.cards[newCard[j]].arrowSet.arrowUpRight)
							fitness+=arrowCount[5]/3;
						if(cardDatabase.cards[newCard[j]].arrowSet.arrowRight)
							fitness+=arrowCount[6]/3;
						if(cardDatabase.cards[newCard[j]].arrowSet.arrowDownRight)
							fitness+=arrowCount[7]/3;
						if(cardDatabase.cards[newCard[j]].arrowSet.arrowDown)
							fitness+=arrowCount[0]/3;
						if(cardDatabase.cards[newCard[j]].arrowSet.arrowDownLeft)
							fitness+=arrowCount[1]/3;
						if(cardDatabase.cards[newCard[j]].arrowSet.arrowLeft)
							fitness+=arrowCount[2]/3;
						if(cardDatabase.cards[newCard[j]].arrowSet.arrowUpLeft)
							fitness+=arrowCount[3]/3;
						// arbitrary-ish choice on abilities
						if(cardDatabase.cards[newCard[j]].activation==CardData.CardActivation.place)
						{
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.atk)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownPlayer)
									fitness-=cardDatabase.cards[newCard[j]].effectPower*2;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentPlayer)
									fitness+=cardDatabase.cards[newCard[j]].effectPower*3;
							}
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.def)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownPlayer)
									fitness+=cardDatabase.cards[newCard[j]].effectPower*2;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentPlayer)
									fitness-=cardDatabase.cards[newCard[j]].effectPower*2;
							}
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.replaceHand)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownPlayer && amount<32)
									fitness-=5;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentPlayer)
									fitness+=1;
							}
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.heal)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownCards)
									fitness+=2;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentCards)
									fitness-=4;
							}
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.randomMove)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.selfCard)
									fitness-=2;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownCards)
									fitness-=2;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentCards)
									fitness+=2;
							}
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.discard)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownPlayer)
									fitness-=3;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentPlayer)
									fitness+=Random.Range(0,6);
							}
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.rotate)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownCards)
									fitness-=3;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentCards)
									fitness+=4;
							}
						}
						if(cardDatabase.cards[newCard[j]].activation==CardData.CardActivation.beforeAction)
						{
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.atk)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownPlayer)
									fitness-=cardDatabase.cards[newCard[j]].effectPower*3;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentPlayer)
									fitness+=cardDatabase.cards[newCard[j]].effectPower*4;
							}
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.discard)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownPlayer)
									fitness-=5;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentPlayer)
									fitness+=Random.Range(3,12);
							}
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.def)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownPlayer)
									fitness+=5;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentPlayer)
									fitness-=5;
							}
							if(cardDatabase.cards[newCard[j]].effect==CardData.CardEffect.randomMove)
							{
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.selfCard)
									fitness-=2;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.ownCards)
									fitness-=4;
								if(cardDatabase.cards[newCard[j]].target==CardData.CardTarget.opponentCards)
									fitness+=4;
							}
						}
						// other abilities that are stronger
						if(cardDatabase.cards[newCard[j]].protection==true)
							fitness+=5;
						if(cardDatabase.cards[newCard[j]].invincible==true)
							fitness+=3;
						if(cardDatabase.cards[newCard[j]].disableImmune==true)
							fitness+=3;
						if(cardDatabase.cards[newCard[j]].rotateImmune==true)
							fitness+=1;
						if(cardDatabase.cards[newCard[j]].reviveImmune==true)
							fitness-=3;
						if(cardDatabase.cards[newCard[j]].spellCard==true)
							fitness+=2;
						// special bonuses for certain cards
						if(newCard[j]==157 && healCards<5)
							fitness+=Random.Range(0,20);
						if(newCard[j]==177)
							fitness=fitness+10+Random.Range(0,20);
						if(newCard[j]==178)
							fitness=fitness+5+Random.Range(0,10);
						if(newCard[j]==179)
							fitness=fitness+5+Random.Range(0,15);
						if(newCard[j]==166)
							fitness+=Random.Range(0,10);
						if(newCard[j]==184 && healCards<5)
							fitness+=Random.Range(0,20);
						// finally add in a vote for how often a card is already in the deck
						int multi=0;
						for(int k=0;k<100;k++)
						{
							// Marked entries minus 10000 are the copies already in the deck. multi
							// counts how many of this card have been taken.
							if(newCard[k]>9999 && newCard[k]-10000==newCard[j])
							{
								multi++;
								if(favourRepeats)
									fitness+=3;
								if(cardDatabase.cards[newCard[j]].comboBonusWithZ==true && cardDatabase.cards[newCard[j]].activationZ==newCard[k])
									fitness+=3;
							}
						}
						// but ... don't do too many repeats
						if(cardDatabase.cards[newCard[j]].rarity==CardData.CardRarity.common && multi>4)
							fitness=-100;
						if(cardDatabase.cards[newCard[j]].rarity==CardData.CardRarity.uncommon && multi>2)
							fitness=-100;
						if(cardDatabase.cards[newCard[j]].rarity==CardData.CardRarity.rare && multi>0)
							fitness=-100;
						if(cardDatabase.cards[newCard[j]].rarity==CardData.CardRarity.legendary && legendary)
							fitness=-100;
						// end results
						if(fitness>best)
						{
							bestPick=j;
							best=fitness;
						}
					}
				}
				// bestPick is an index into the pool, not a card id.
				if(bestPick>-1 && bestPick<10000)
				{
					// add the card (and update the running tallies)
					GameObject cardHolder=Instantiate(blankCard,cards.transform.position,Quaternion.identity) as GameObject;
					cardHolder.transform.parent=cards.transform;
					Card tempCard=cardHolder.GetComponent<Card>();
					if(tempCard!=null)
					{
						tempCard.owner=1;
						cardHolder.transform.position=deckAnchor[tempCard.owner].transform.position;		
						cardHolder.transform.Translate(0,0,1);	
						cardHolder.transform.localScale=new Vector3(0.4f,0.4f,1);			
						tempCard.hidden=true;
						// load from database
						tempCard.cardDatabase=cardDatabase;
						tempCard.SetCard(newCard[bestPick]);
						// dock it on the table by adding a placement
						tempCard.location=Card.CardLocation.deck;
						tempCard.locationPlacement=countCards;
						countCards++;
						player[1].deckMax=countCards;
					}
					// The chosen ids are saved so the following rounds of this match rebuild the
					// same opponent deck.
					AiDraftDeck+=newCard[bestPick]+",";
					if(cardDatabase.cards[newCard[bestPick]].type==CardData.CardType.heal)
						healCards++;
					if(cardDatabase.cards[newCard[bestPick]].rarity==CardData.CardRarity.legendary)
						legendary=true;
					// These tallies use the stored order that the scoring above expects: up at 0
					// through up-left at 7.
					if(cardDatabase.cards[newCard[bestPick]].arrowSet.arrowUp)
						arrowCount[0]++;
					if(cardDatabase.cards[newCard[bestPick]].arrowSet.arrowUpRight)
						arrowCount[1]++;
					if(cardDatabase.cards[newCard[bestPick]].arrowSet.arrowRight)
						arrowCount[2]++;
					if(cardDatabase.cards[newCard[bestPick]].arrowSet.arrowDownRight)
						arrowCount[3]++;
					if(cardDatabase.cards[newCard[bestPick]].arrowSet.arrowDown)
						arrowCount[4]++;
					if(cardDatabase.cards[newCard[bestPick]].arrowSet.arrowDownLeft)
						arrowCount[5]++;
					if(cardDatabase.cards[newCard[bestPick]].arrowSet.arrowLeft)
						arrowCount[6]++;
					if(cardDatabase.cards[newCard[bestPick]].arrowSet.arrowUpLeft)
						arrowCount[7]++;
					// mark the card as used
					newCard[bestPick]=newCard[bestPick]+10000;
				}
			}
			// mix up the deck
			shuffleDeck(1);
		}

		// reuse the CPU draft deck from the previous round
		if(!Hotseat && Players==1 && !Tutorial && Draft && LastWinner>-1)
		{
			countCards=0;
			tempText = AiDraftDeck;
			string[] cardIds;
			cardIds = tempText.Split(',');
			foreach(string element in cardIds)
			{			
				if(element.Trim()!=string.Empty)
				{
					// start a new card
					GameObject cardHolder=Instantiate(blankCard,cards.transform.position,Quaternion.identity) as GameObject;
					cardHolder.transform.parent=cards.transform;
					Card tempCard=cardHolder.GetComponent<Card>();
					if(tempCard!=null)
					{
						tempCard.owner=1;	
						cardHolder.transform.position=deckAnchor[tempCard.owner].transform.position;	
						cardHolder.transform.Translate(0,0,1);
						cardHolder.transform.localScale=new Vector3(0.4f,0.4f,1);
						tempCard.hidden=true;
						// load from database
						tempCard.cardDatabase=cardDatabase;
						tempCard.SetCard(System.Convert.ToInt32(element));
						// dock it on the table by adding a placement
						tempCard.location=Card.CardLocation.deck;
						tempCard.locationPlacement=countCards;
						countCards++;
						player[1].deckMax=countCards;
					}
				}
			}
			// mix up the deck
			shuffleDeck(1);
		}


		//debug
		if(PlayerDeck==null && !Tutorial)
		{
			// load from a file
			Debug.Log("temp deck loading");
			// Without a saved deck, decks.txt names the two deck files, and each file holds
			// comma-separated ids. A missing file throws.
			tempText = System.IO.File.ReadAllText("decks.txt");
			string[] deckNames;
			deckNames = tempText.Split(',');
			playerdeck=new string[2];
			playerdeck[0]=deckNames[0];
			playerdeck[1]=deckNames[1];
			// Only as many players as Players are built here, so a one-player game loads only the
			// first named deck.
			for(int j=0;j<Players;j++)
			{
				// build each player's deck
				
				countCards=0;
				tempText = System.IO.File.ReadAllText(playerdeck[j]+".txt");
				string[] cardIds;
				cardIds = tempText.Split(',');
				foreach(string element in cardIds)
				{			
					if(element.Trim()!=string.Empty)
					{
						// start a new card
						GameObject cardHolder=Instantiate(blankCard,cards.transform.position,Quaternion.identity) as GameObject;
						cardHolder.transform.parent=cards.transform;
						Card tempCard=cardHolder.GetComponent<Card>();
						if(tempCard!=null)
						{
							tempCard.owner=j;	
							cardHolder.transform.position=deckAnchor[tempCard.owner].transform.position;	
							cardHolder.transform.Translate(0,0,1);
							cardHolder.transform.localScale=new Vector3(0.4f,0.4f,1);
							// load from database
							tempCard.cardDatabase=cardDatabase;
							tempCard.SetCard(System.Convert.ToInt32(element));
							// dock it on the table by adding a placement
							tempCard.location=Card.CardLocation.deck;
							tempCard.locationPlacement=countCards;
							countCards++;
							player[j].deckMax=countCards;
						}
					}
				}
				// mix up the deck
				shuffleDeck(j);
			}
		}

		//tutorial
		if(Tutorial)
		{
			// special, fake deck for tutorial
			for(int j=0;j<2;j++)
			{
				countCards=0;
				// Both tutorial decks hold 40 copies of the same card, so every draw is the same.
				for(int i=0;i<40;i++)
				{			
					// start a new card
					GameObject cardHolder=Instantiate(blankCard,cards.transform.position,Quaternion.identity) as GameObject;
					cardHolder.transform.parent=cards.transform;
					Card tempCard=cardHolder.GetComponent<Card>();
					if(tempCard!=null)
					{
						tempCard.owner=j;	
						cardHolder.transform.position=deckAnchor[tempCard.owner].transform.position;	
						cardHolder.transform.Translate(0,0,1);
						cardHolder.transform.localScale=new Vector3(0.4f,0.4f,1);
						// load from database
						tempCard.cardDatabase=cardDatabase;
						tempCard.SetCard(170);
						// dock it on the table by adding a placement
						tempCard.location=Card.CardLocation.deck;
						tempCard.locationPlacement=countCards;
						countCards++;
						player[j].deckMax=countCards;
					}
				}
			}
		}
		
		// initialize values (cards finished being built so now it should be safe)
		turnCounter=0;
		// make for a nice fade in
		pause=true;
		// Play stays paused until the fade finishes, and the callback then unpauses it.
		Camera.main.GetComponent<CameraFader>().FadeIn(()=>pause=false);

		// set coin data
		coinWait=120;
		if(Random.Range(0,100)<50 && !Tutorial)
			            CoinFlip.SetAnim(1,false);
		// After a decided round, the loser starts. The toss is skipped, and the coin shows frame 0
		// or 11 for the starting player.
		if(LastWinner>-1)
		{
			coinWait=0;
			if(LastWinner==0)
				playerTurn=1;
			if(LastWinner==1)
				playerTurn=0;
			CoinFlip.Stop();
			if(playerTurn==0)
				            CoinFlip.SetGfxFrame(0,false,false,true);
			if(playerTurn==1)
				            CoinFlip.SetGfxFrame(11,false,false,true);
		}
		if(Tutorial)
			tutorialStuff[4].transform.Translate(0f,10f,0f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Once Escape has been seen, input stays ignored until the key is released, so one held
		// press cannot trigger the back action repeatedly.
		if(!releasedBack)
		{
			if(Input.GetKey(KeyCode.Escape))
				return;
			else
				releasedBack=true;
		}
		// pressedBack stays true for every frame the key is held. Setting releasedBack to false
		// makes the next frames wait for release.
		pressedBack = Input.GetKey(KeyCode.Escape);
		if(pressedBack)releasedBack=false;
	}
}
