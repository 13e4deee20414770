/*
 * Base behaviour for location scenes. Awake finds the Conversation and Location objects and makes
 * this Room the current one. Start records the current location, and Update runs a small state
 * machine: it plays any AutoConversation, waits until no conversation is open, then calls the
 * subclass's OnEnter once. _Converse hides the Location object for the whole of each conversation,
 * and IsInConversation reports that inactive state.
 */
using UnityEngine;
using System.Collections;

public class Room : MonoBehaviour {
    /// <summary>
    /// All rooms share the single Quests.Log, so counters set in one room are what the other rooms
    /// branch on.
    /// </summary>
    protected static Quests Quest { get { return Quests.Log; } }

    public delegate void ActionCallback();
    public class Action {
        public EAction Icon;
        public ActionCallback Callback;
        public Action(EAction icon, ActionCallback callback) { this.Callback = callback; Icon = icon; }
    }
    public class Icon {
        /// <summary>
        /// These are bit flags combined into HighlightMask: Self is 1, Action1 is 2 and Action2 is
        /// 4, so SelfAction2 is 5 and All is 7.
        /// </summary>
        public enum EHighlight : byte {
            None = 0,
            Self = 1,
            Action1 = 2,
            Action2 = 4,
            SelfAction1 = Self | Action1,
            SelfAction2 = Self | Action2,
            All = Self | Action1 | Action2
        }
        public ECharacter CharacterIcon;
        public Action[] Actions;
        public byte HighlightMask;
        public Icon(ECharacter characterIcon, EAction actionIcon1, ActionCallback actionMethod1, EAction actionIcon2 = EAction.Null, ActionCallback actionMethod2 = null, EHighlight highlightMask = EHighlight.None) {
            this.HighlightMask = (byte)highlightMask;
            this.CharacterIcon = characterIcon;
            // Every icon carries exactly two actions; an unused second action is EAction.Null with
            // a null callback.
            this.Actions = new Action[] { new Action(actionIcon1, actionMethod1), new Action(actionIcon2, actionMethod2) };
        }
    }

    protected Icon Character(int index) { return icons[index]; }
    /// <summary>
    /// The whole four-slot array is pushed to the controller on each call, so setting all four
    /// slots sends four updates.
    /// </summary>
    public void Character(int index, Icon value) { icons[index] = value; LocationController.Instance.UpdateIcons(icons); }
    public void Arrows(ActionCallback proceed, ActionCallback receed, bool attentionProceed = false, bool attentionReceed = false) { LocationController.Instance.UpdateArrows(proceed, receed, attentionProceed, attentionReceed); }
    /// <summary>
    /// The transfer coroutine runs on the controller rather than on this Room, so it is not tied to
    /// this Room's coroutines.
    /// </summary>
    protected void Transfer(string scene) { LocationController.Instance.StartCoroutine(LocationController.Instance.Transfer(scene)); }

    public void MenuAttention(bool deckManager, bool map) { LocationController.Instance.UpdateMenuAttension(deckManager, map); }
    public void MenuButtons(bool deckManager, bool map) { LocationController.Instance.UpdateMenuButtons(deckManager, map); }

    public static string AutoConversation { private get; set; }
    public static Room Current { get; private set; }
    /// <summary>
    /// This is true whenever the Location object is inactive. Converse deactivates it, and only the
    /// end of _Converse reactivates it.
    /// </summary>
    public static bool IsInConversation { get { return !locContainer.activeSelf; } }

    private ConversationContainer conContainer;
    private static GameObject locContainer;
    /// <summary>
    /// Tracks the state machine in Update: 0 is enter, 1 is waiting, 2 is end and 3 is done.
    /// </summary>
    private int state = 0;

    private Icon[] icons = new Icon[4];

    [SerializeField]
    private Material[] _conversationMaterials;

    /// <summary>
    /// An empty value means no override; a subclass that returns text replaces the scene-derived
    /// name in Start.
    /// </summary>
    protected virtual string mapLocationOverride { get { return string.Empty; } }

    private void Awake() {
        conContainer = GameObject.Find("Conversation").GetComponent<ConversationContainer>();
        if (conContainer != null) { conContainer.Hide(); }
        locContainer = GameObject.Find("Location");
        Room.Current = this;
    }

    private void Start() {
        this.state = 0;
        string location = Application.loadedLevelName;
        // A trailing 2 is dropped, so the scene Home2 is stored as Home.
        if (location[location.Length - 1] == '2') { location = location.Substring(0, location.Length - 1); }
        if (!string.IsNullOrEmpty(mapLocationOverride)) { location = mapLocationOverride; }
        Profile.Variables.SetString("CurrentLocation", location);
    }

    private void Update() {
        switch (state) {
            case 0: //Enter
                // A pending automatic conversation is started and cleared before the room's own
                // setup, so OnEnter waits for it to close.
                if (!string.IsNullOrEmpty(AutoConversation)) { Converse(AutoConversation); AutoConversation = null; }
                state = 1;
                break;
            case 1: //Update
                // While a conversation is open the state stays at 1; once it closes, control falls
                // into case 2 in the same frame.
                if (IsInConversation) { break; }
                goto case 2;
            case 2: //End
                OnEnter(Services.PreviousScene);
                // State 3 matches no case, so OnEnter runs only once per Room, and conversations
                // started from it do not run it again.
                state = 3;
                break;
        }
    }

    protected virtual void OnEnter(string previousScene) {
    }

    public void Converse(string conversationScript) {
        // The Location object is hidden first so IsInConversation turns true at once. The given
        // name is used as a type name to create the conversation, and a failed lookup or cast is
        // only logged.
        locContainer.SetActive(false);
        try { StartCoroutine(_Converse((Conversation)System.Activator.CreateInstance(System.Type.GetType(conversationScript)))); } catch { Debug.LogError("Could not start a conversation named: " + conversationScript); }
    }

    IEnumerator _Converse(Conversation conversation) {
        if (conContainer == null) { Debug.LogError("There must be a intance of the conversation prefab in this scene for conversations to work."); yield break; }
        // Each MoveNext advances the script by one step, and the conversation's Character, Image,
        // TextID and other fields are read fresh after every step.
        System.Collections.IEnumerator steps = conversation.Proceed();
        if (!steps.MoveNext()) { Debug.LogError("The conversation triggered must have at least one step."); yield break; }
        Material conmat = null;
        // The portrait material is matched by name against the conversation's Character; if there
        // is no match, the coroutine ends.
        foreach (Material mat in this._conversationMaterials) { if (mat.name == conversation.Character) { conmat = mat; break; } }
        if (conmat == null) { Debug.LogError("Room Script didn't have the material: " + conversation.Character + " please add it in the scene."); yield break; }
        this.conContainer.Actor.renderer.sharedMaterial = conmat;
        this.conContainer.Actor.GetComponent<MeshRenderer>().enabled = true;
        this.conContainer.Actor.CurrentFrame = conversation.Image;
        this.conContainer.HideName();
        yield return StartCoroutine(this.conContainer.FadeIn());
        do {
            conmat = null;
            foreach (Material mat in this._conversationMaterials) { if (mat.name == conversation.Character) { conmat = mat; break; } }
            if (conmat == null) { Debug.LogError("Room Script didn't have the material: " + conversation.Character + " please add it in the scene."); yield break; }
            this.conContainer.Actor.renderer.sharedMaterial = conmat;
            this.conContainer.Actor.GetComponent<MeshRenderer>().enabled = true;
            this.conContainer.Actor.CurrentFrame = conversation.Image;
            // Whitespace is stripped from the material name to build the text key, so a material
            // named Green Crystal looks up Characters_GreenCrystal. A text of HIDE blanks the
            // name.
            string nameText = Fetcher.Text["Characters_" + System.Text.RegularExpressions.Regex.Replace(conmat.name, @"\s+", string.Empty)];
            if (nameText != "HIDE") { this.conContainer.Name.Text = nameText; } else { this.conContainer.Name.Text = string.Empty; }
            this.conContainer.ThinkBubble.SetActive(conversation.ThinkingAbout != null);
            this.conContainer.ThinkBubbleIcon.GetComponent<MeshRenderer>().enabled = conversation.ThinkingAbout != null;
            if (conversation.ThinkingAbout != null) { this.conContainer.ThinkBubbleIcon.CurrentFrame = conversation.ThinkingAbout.Value; }
            yield return null;
            AudioSource source = null;
            switch (conversation.TalkSound) {
                case Conversation.TalkSize.Small:
                    source = Sounds.Play("Location_Talking_Character_Small_Talking", true);
                    break;
                case Conversation.TalkSize.Neutral:
                    source = Sounds.Play("Location_Talking_Character_Neutral_Talking", true);
                    break;
                case Conversation.TalkSize.Big:
                    source = Sounds.Play("Location_Talking_Character_Big_Talking", true);
                    break;
            }
            source.Stop();
            switch (conversation.TalkSound) {// doing this twice so we force the clip info to load before doing Length and Time checks
                case Conversation.TalkSize.Small:
                    source = Sounds.Play("Location_Talking_Character_Small_Talking", true);
                    break;
                case Conversation.TalkSize.Neutral:
                    source = Sounds.Play("Location_Talking_Character_Neutral_Talking", true);
                    break;
                case Conversation.TalkSize.Big:
                    source = Sounds.Play("Location_Talking_Character_Big_Talking", true);
                    break;
            }
            float time = Time.realtimeSinceStartup;
            this.conContainer.Text.gameObject.SetActive(true);
            string line = Fetcher.Text[conversation.TextID];
            this.conContainer.ShowName();
            string previous = string.Empty;
            // In Append mode, the new line is written after the text already shown.
            if (conversation.TextMode == Conversation.TextAction.Append) { previous = this.conContainer.Text.Text; }
            // For the typewriter reveal, a 50-character line with TextSpeed 1 gives a perChar of
            // 0.02, and each frame adds 0.04, so progress reaches 1 after 25 frames. A click or
            // Escape ends the reveal early.
            float perChar = (1f / (float)line.Length);
            float progress = perChar;
            while (progress < 1f) {
                progress += (conversation.TextSpeed * 2f) * perChar;
                this.conContainer.Text.Write(previous + line, progress);
                if (Input.GetMouseButtonUp(0) || Input.GetKeyDown(KeyCode.Escape)) { yield return null; break; }
                yield return null;
            }
            time = Time.realtimeSinceStartup - time;
            // Each line stays on screen for at least 0.1 seconds of real time before the talking
            // sound fades, and the remaining wait is counted in deltaTime.
            if (time < 0.1f) {
                float counter = 0.0f;
                while (counter < (0.1f - time)) {
                    yield return null;
                    counter += Time.deltaTime;
                }
            }
            if (source != null) {
                // Volume drops by 0.2 per frame, so starting from 1 it is silent after five
                // frames.
                while (source.volume > 0f) {
                    source.volume -= 0.2f;
                    yield return null;
                }
                source.Stop();
            }
            this.conContainer.Text.Write(previous + line, 1f);
            switch (conversation.Action) {
                case Conversation.PlayerAction.Ok:
                    while (!Input.GetMouseButtonUp(0) && !Input.GetKeyDown(KeyCode.Escape)) { yield return null; }
                    break;
                case Conversation.PlayerAction.YesNo:
                    this.conContainer.Yes.gameObject.SetActive(true);
                    this.conContainer.No.gameObject.SetActive(true);
                    while (true) {
                        // Only a mouse release that raycasts within 100 units onto an object named
                        // Yes or No counts, while Escape always answers No. The answer is stored
                        // on the conversation before the next MoveNext, so the script can branch
                        // on it.
                        if (Input.GetMouseButtonUp(0)) {
                            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                            RaycastHit hit;
                            if (Physics.Raycast(ray, out hit, 100f)) {
                                if (hit.collider.gameObject.name == "Yes") {
                                    Sounds.Play("Misc_Menu_Forward", 1f, 0f, true);
                                    conversation.Answer = 1;
                                    break;
                                }
                                else if (hit.collider.gameObject.name == "No") {
                                    Sounds.Play("Misc_Menu_Back", 1f, 0f, true);
                                    conversation.Answer = 0;
                                    break;
                                }
                            }
                        }
                        else if (Input.GetKeyDown(KeyCode.Escape)) { Sounds.Play("Misc_Menu_Back", 1f, 0f, true); conversation.Answer = 0; break; }
                        yield return null;
                    }
                    this.conContainer.Yes.gameObject.SetActive(false);
                    this.conContainer.No.gameObject.SetActive(false);
                    break;
                case Conversation.PlayerAction.Freeze:
                    // Freeze advances the script one more step, clears AutoConversation and then
                    // yields forever, so the container is never hidden and IsInConversation stays
                    // true.
                    while (!Input.GetMouseButtonUp(0) && !Input.GetKeyDown(KeyCode.Escape)) { yield return null; }
                    steps.MoveNext();
                    AutoConversation = null;
                    while (true) { yield return null; }
                case Conversation.PlayerAction.Nothing:
                    break;
            }
        } while (steps.MoveNext());
        // After the last step, one frame passes before the container hides and the Location object
        // returns, which lets Update move on to OnEnter.
        yield return null;
        this.conContainer.Hide();
        locContainer.SetActive(true);
    }
}
