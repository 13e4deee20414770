using UnityEngine;

public partial class GameUpdate : MonoBehaviour
{
/// <summary>
/// Number of round wins needed to take the match, counted with P1Rounds and P2Rounds.
/// </summary>
static public int RoundsToWin=2;//how many "rounds" to win.
/// <summary>
/// Compared against 0, 1 and -1 only; any other value means none of these outcomes.
/// </summary>
static public int LastWinner=-1;//0 = player victory, 1 = AI victory, -1 = no round decided yet
static public int Players=1;


public static int PlayerBoard;
public static string PlayerDeck;
public static string AiDraftDeck;
public static int P1Rounds;
public static int P2Rounds;
public static bool Tutorial;
public static bool Draft;
public static bool Hotseat;

/// <summary>
/// Cache key is cachedBattleName; the index below is only valid while that name still equals
/// BattleID.
/// </summary>
private int cachedBattleID=0;
private int battleID
{
	get
	{
		// Fast path: when BattleID hasn't changed since the last lookup, skip the linear search. A
		// null BattleID never matches the empty cached name, so it always falls through to the
		// search.
		if(GameUpdate.BattleID == cachedBattleName)
		{
			return cachedBattleID;
		}
		else
		{
			// Linear search by name; the first battle with a matching name wins, so duplicate
			// names resolve to the lowest index.
			for(int i=0; i<battleDatabase.battle.Length; i++)
			{
				if(battleDatabase.battle[i].name == GameUpdate.BattleID)
				{
					// Name and index are stored together so the fast path above returns this index
					// next time.
					cachedBattleName = GameUpdate.BattleID;
					cachedBattleID = i;
					return i;
				}
			}
			
			// On a missing name the lookup falls back to index 0 rather than throwing, so callers
			// still index battle[0]. An empty battle array would still throw there.
			Debug.LogError("Could not find battledata: " + GameUpdate.BattleID);
			cachedBattleID = 0;
			// Resetting the cached name makes every later read search again until a valid BattleID
			// is set.
			cachedBattleName = string.Empty;
			return 0;
		}
	}
}

/// <summary>
/// Static so it can be set before this scene's instance exists; battleID resolves it lazily on each
/// read.
/// </summary>
public static string BattleID {get;set;}
private string cachedBattleName = string.Empty;
/// <summary>
/// Setter is public but reading is private, so only this class consumes the conversation names.
/// </summary>
public static string WinConversation {private get; set;}
public static string LoseConversation {private get; set;}

public GameObject blankCard;
public GameObject cards;
public CardData cardDatabase;
public BattleData battleDatabase;	//This is where you input extra characters
	
public Player[] player;
public MeshText[] deckText;
public GameObject[] handAnchor;
public GameObject[] deckAnchor;
public MeshText[] healthText;
public GameObject[] target;
public GameObject[] protectFx;

public GameObject actionBox;
public MeshText actionText;

public GameObject trinityBox;

	public GameObject moreInfoBox;
		public CardInfo infoBox;
	
	public GameObject tutorialBox;
	public MeshText tutorialText;
	public Sprite[] trinitySymbol;
	
public GameObject exitBox;

public StaticSprite board1;
	public StaticSprite board2;
public bool[] playerProtected {get;set;}
public GameObject[] miscPrefab;
public GameObject[] healthPicture;

public GameObject[] tutorialStuff;

public Sprite[] roundCounter;
public GameObject roundCounterParent;

public ParticleSystem[] miscFx;

public GameObject WinLose;
public MeshText WinLoseText;
public Sprite WinLoseSprite;
public Projectile attackProjectile;

public Sprite CoinFlip;

public AudioSource spinSound;
		

Card[] cardList;
Card[] activeCardList;
Projectile[] projList;


public int wait;		//initial delay in frames
	bool allowInput;		//enable or disable extra input
	bool reverseHands;		//mirrors each players hand
	bool showActionBox;		//action box is on the bottom-right corner
	bool showTrinityBox;	//choose target box, shown when there are 3 or more targets
	bool showMoreInfo;		//mouseover gives more card info
	bool showExitBox;		//toggles exit box
	
	int playerTurn;			//0 = player, 1 = AI, 2 = stalemate mode
	int playerShowHand;		//0 = show enemy hand, 1 = show player hand, 2 = show both hands, 3 = show none
	int aiSlot;				//place AI card in this slot
	int touchedSlot;		//the slot of the card you are touching. Only 1 card can have this slot.
	int playerOpponent;
	int trinityChoice;
	
	int turnState;
	int stateTime;			//internal timer for states, it's reset after stategoal is reached.
	int tempRandom;
	int tempArrow;			
	
	Vector3 targetPos;
	Vector3 mousePos;
	bool sortDown;						//animates hand cards moving downwards
	bool allowMove1;					//Allow temporary card "a" to move?
	bool allowMove2;					//Allow temporary card "b" to move?
	bool allowTarget;					//Is this turn before player chooses his next card?
	bool allowCard;
		bool holdingCard;		//Player is dragging hand card
	bool waitForTarget;					//Is this turn after player choose his next card?
	bool combosDone;					//The player has checked the board for combos
	bool cantPlaceCard;			//Will be true for 1 frame as the player have pressed a key to cancel his card choice.
	bool placeEffectProcessed;			//Is triggered when card effects are done. If false for more than 60 frames in "movingCards" then force true.
	float zSort;						//Sorts the hand cards in order
	float moveSpeed;					//cards move slower when moving far away
	int h;
	int countCards;						//Used to create the grid
	int lowestCardPos;					//position for which card is at the bottom of the screen
	int foundCombo;						//the combo id IsCombo found for a slot, -1 if none
	int connectResult;					//the bonus accumulated from combos
	
	Card lowestCard;					//Always the card which has been chosen from your hand, not the current card being dragged.
	Card chosenHandCard;
	Card moveCard;						//Switches between A and B, card that applies effects.
	Card delayCardHold;					//The "moveCard" can change along the way, this variable holds it steady.
	Card tacticCard;					//Holds the "swap 2 card" tactics.
	Card focusedCard;					//Only exists to be able to check if player hovers over a card.
	
	bool focused;				//shows extra info about card in hover
	bool mouseLock;
	bool cardLock;
	bool stateDone;						//goalstate of "stateTime"	,resets "stateTime" after procedure is done.
	bool targetLock;					//Locks the player while AI chooses his targets
	int mouseTime;						//a counter for checking when player holds down mouse button
	int focusTime;						//a counter for how long the player hovers over a card before more info is shown.
	int multiCombo;						//temporary count for how big multi combo is/was.
	int originalCombo;					//the actual identification number for the latest 2 card combo the player used.
	
	
	Card[,] boardCard;					//an array to the boardCards object for comparing cards A to cards B vertically and horizontally.
	MultidimensionalArray<bool> combo;	//an array to a boolean array which checks if combo is found.
	int[,] comboSize;					//stores data on how many cards are in combos.
	MultidimensionalArray<int> comboType;//stores the ID which checks what kind of combo it is.
	string tempText;
	int prioLevel;
	int chosenPrioLevel;				//AI card showing most promise
	int chosenPrioTarget;
	int targetCount;
	int trinityTime;				//A backup timer which checks if player has died during the trinity menu.
	int[] randomTargets;
	int[] trinityPrio;
	bool[] trinityAllow;				//Stores choice of player if he should bother choosing that card.

	int tutorialState;
	int tutorialTimer;
	int winWait;
	int coinWait;
	bool tutorialBlock;

//temporary global variables for AI calculation only!
int selectedTarget;
int selectedPlayer;
int selectedSlot;
int tacticSlot;
int prioLevelB;
int chosenPrioLevelB;
int tempTacticSlot;					//"AiTactics". Chooses best tactic.
int tempBoardCards;					//Counter for ai.
int bestPosition;					//Temporarily stores what direction is the most powerful considering power and type.
int slotPrio;						//Temporarily stores the completed slotPrio thing
int tempSlotPrio;					//Stores a prio which checks if a slot is about to be part of a combo or if it may gain power.
int chosenAction;
int chosenComboType;
int chosenComboPower;
int chosenCombo;
int chosenSlot;
int totalComboPower;				//Checks how powerful a combo would be that the AI chose when combo was in chosenSlot.
int totalComboSize;					//Checks how many cards in a combo that the AI chose when combo was in chosenSlot.
int turnCounter;					//number of cards placed by any player in match
int savedActionPlayer;				//Stores what player is currently triggering a procc from the "actionbox"
int savedActionSource;				//Stores what card type the "savedActionPlayer" came from.
int savedActionOpponent;			//Stores what boardslot is currently being checked.
int savedActionType;				//Stores if its a card effect, poison, etc.
int savedActionPower;				//Stores what power is a card's effect.
int tempConnects;
int effectOpponent;
int effectTargetPlayer;
int effectTargetCard;
int effectTargetCardType;
int effectTargetX;
int tempPower;
int tempTeleportLocation;
bool tempExistProj;
bool firstComboCard;
bool tempDeadEnd;
bool useTactic;						//Checks if this turn would be better off with a switch card 2 tactic or playing a normal card.
bool drawnCards;					//has active drawn their cards this turn
bool outOfCards;
bool cardARotates;			//animates cardA to rotate when it's about to apply effects
bool cardBRotates;			//animates cardB to rotate when it's about to apply effects
bool pause;

string[] playerdeck;


/// <summary>
/// Awake runs before Start, so instance and the music are set up before other scripts' Start
/// methods can read Battleground.
/// </summary>
void Awake()
	{
		// Only one live instance is tracked; a newer GameUpdate replaces the reference held by
		// Battleground.
		instance = this;
		// A single skip: the flag is cleared here, so only the next Awake leaves the current music
		// and ambiance playing.
		if(ignoreNextMusicPlay)
			ignoreNextMusicPlay = false;
		else
		{
			// Both players are fed from the same battleID lookup, so an unknown BattleID plays
			// battle 0's music and ambiance.
			MusicPlayer.Instance.Play(battleDatabase.battle[battleID].music);
			AmbiancePlayer.Instance.Play(battleDatabase.battle[battleID].ambiance);
		}
	}

	static GameUpdate instance {get;set;}
	/// <summary>
	/// Static accessor to the current battle's background; it reads through instance, so it throws
	/// if read before any Awake has run.
	/// </summary>
	public static string Battleground
	{
		get
		{
			// Uses battleID, so the result follows the current BattleID even if it changed after
			// Awake.
			return instance.battleDatabase.battle[instance.battleID].background;
		}
		
	}
	private static bool ignoreNextMusicPlay;
	private bool pressedBack;
	private bool releasedBack;
}
