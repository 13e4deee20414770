using System.Collections;
using UnityEngine;

/// <summary>
/// Base of every dialogue script. Room steps Proceed() one yield at a time and reads the fields
/// that the last Set before the yield wrote.
/// </summary>
public abstract class Conversation {
    public enum PlayerAction { Ok, YesNo, Freeze, Nothing }
    public enum TalkSize { Small, Neutral, Big }
    public enum TextAction { Clear, Append }

    protected static Quests Quest { get { return Quests.Log; } }

    public string Character;
    public int Image;
    public string TextID;
    public TextAction TextMode;
    public float TextSpeed;
    public TalkSize TalkSound;
    public int? ThinkingAbout;
    public PlayerAction Action;
    /// <summary>
    /// Room writes 1 for Yes and 0 for No; Set resets it to -1, so after a later line neither Yes
    /// nor No holds.
    /// </summary>
    public int Answer = -1;

    protected bool Yes { get { return Answer == 1; } }
    protected bool No { get { return Answer == 0; } }

    public abstract IEnumerator Proceed();

    /// <summary>
    /// pLeft is the portrait frame, pRight the typing speed in percent, pose the think-bubble icon
    /// (null hides it). tVolume is accepted but no field that Room reads holds a volume.
    /// </summary>
    protected void Set(string textID, PlayerAction action, string character, int pLeft = 0, int pRight = 100, TextAction tTextAction = TextAction.Clear, int? pose = null, int tVolume = 100) {
        TextID = textID;
        Action = action;
        Character = character;
        Image = pLeft;
        TextSpeed = pRight / 100f;
        TextMode = tTextAction;
        ThinkingAbout = pose;
        TalkSound = LocationController.Instance.GetVoice(character);
        Answer = -1;
    }

    protected static void Save() { Services.Save(); }

    /// <summary>
    /// Sets up the match and its prize, then leaves through Deck Select; the win or lose
    /// conversation plays when this scene opens again.
    /// </summary>
    protected void Battle(string battleID, EBooster? booster = null, int bid = 0, string win = null, string lose = null, int reward = 3) {
        Prepare(battleID, win, lose, false);
        BoosterController.Booster = booster;
        BoosterController.Bid = bid;
        BoosterController.Reward = reward;
        Leave("Deck Select");
    }

    /// <summary>
    /// The tutorial match builds both decks itself and always returns to this scene, so it goes
    /// straight to the Match.
    /// </summary>
    protected void TutorialBattle(string battleID, string win, string lose) {
        Prepare(battleID, win, lose, true);
        Leave("Match");
    }

    private static void Prepare(string battleID, string win, string lose, bool tutorial) {
        GameUpdate.BattleID = battleID;
        GameUpdate.WinConversation = win;
        GameUpdate.LoseConversation = lose;
        GameUpdate.Tutorial = tutorial;
        GameUpdate.Draft = false;
        GameUpdate.Hotseat = false;
        GameUpdate.Players = 1;
        GameUpdate.P1Rounds = 0;
        GameUpdate.P2Rounds = 0;
        GameUpdate.LastWinner = -1;
    }

    protected void Single(int cardID) { BoosterController.Mode = BoosterController.EMode.Single; BoosterController.Card = cardID; Leave("Booster"); }
    protected void Legendary(int index) { BoosterController.Mode = BoosterController.EMode.Legendary; BoosterController.Card = index; Leave("Booster"); }
    protected void Credits() { BoosterController.Mode = BoosterController.EMode.Credits; Leave("Booster"); }

    /// <summary>
    /// A shop's pack: reward cards of the booster on the prize screen, with no bid.
    /// </summary>
    protected void Pack(EBooster booster, int reward) { BoosterController.Mode = BoosterController.EMode.Reward; BoosterController.Booster = booster; BoosterController.Bid = 0; BoosterController.Reward = reward; Leave("Booster"); }

    /// <summary>
    /// After a shop's Yes/No offer: takes the price from the gold on Yes, or sets the speaker's
    /// goodbye line (No) or short-of-gold line and gives back false.
    /// </summary>
    protected bool Pay(string speaker, int price) {
        if (!Yes) { Set(speaker + "_bye0", PlayerAction.Ok, speaker); return false; }
        if (Profile.Variables["Gold"] < price) { Set(speaker + "_nogold0", PlayerAction.Ok, speaker); return false; }
        Profile.Variables["Gold"] -= price;
        return true;
    }

    private static void Leave(string scene) {
        DeckSelectController.LocationScene = Application.loadedLevelName;
        LocationController.Instance.StartCoroutine(LocationController.Instance.Transfer(scene));
    }
}
