/*
 * Lets the player manage saved deck slots. Each slot's sprite shows whether a deck file exists.
 * Tapping a slot opens the deck editor, and dragging a filled slot onto another slot moves, copies
 * or overwrites the file. Every file operation sets DeckEditorController.ActiveDeck to a slot name
 * and then reads DeckEditorController.FilePath, so the order of those two steps matters
 * throughout. Input is gated by the pause flag, which fades, popups and scene transfers set;
 * OnHidePopup clears it and redraws the slots after a popup closes.
 */
using System.IO;
using System.Collections;
using Steamworks;
using UnityEngine;

public class DeckManagerController : MonoBehaviour
{
    /// <summary>
    /// Zero-based source (Deck1) and target (Deck2) slot indices of a drop. Move, Copy and
    /// Overwrite are handed to the popup as parameterless callbacks, so they read the slots from
    /// the command field, which is set just before the popup opens.
    /// </summary>
    private class Command
    {
        public int Deck1;
        public int Deck2;

        public Command(int deck1, int deck2)
        {
            Deck1 = deck1;
            Deck2 = deck2;
        }
    }

    [SerializeField] private GameObject[] _deck;
    [SerializeField] private GameObject _mapButton;
    [SerializeField] private Popup _popup;

    /// <summary>
    /// Slot index i maps to the name filename + (i + 1), so index 0 is Deck_1.
    /// </summary>
    public static readonly string filename = "Deck_";
    /// <summary>
    /// Scene that Back loads; when it is null or empty, Back goes to the Map scene instead.
    /// </summary>
    public static string ReturnScene { private get; set; }

    private StaticSprite[] deckSprites;
    private StaticSprite[] deckIcons;

    private GameObject dragObject;
    private bool pause;

    private float dragStart;
    private Vector3 dragStartPos;
    /// <summary>
    /// A release counts as a tap when it comes less than _tapTime seconds after the press and the
    /// deck has moved less than _tapDistance local units; anything else is treated as a drop.
    /// </summary>
    [SerializeField] private float _tapTime = 0.16f;
    [SerializeField] private float _tapDistance = 0.20f;

    private Command command;

    /// <summary>
    /// Captured from the first icon at Start; Refresh puts every icon back at this local position.
    /// </summary>
    private Vector3 localIconPosition;

    private void Start()
    {
        // Input stays off until the camera fade-in finishes and its callback clears the flag.
        pause = true;
        Camera.main.GetComponent<CameraFader>().FadeIn(delegate
        {
                pause = false;
        });

        _popup.Container.SetActive(false);

        deckSprites = new StaticSprite[_deck.Length];
        deckIcons = new StaticSprite[_deck.Length];

        for (int i = 0; i < _deck.Length; i++)
        {
            deckSprites[i] = _deck[i].transform.FindChild("Deck").GetComponent<StaticSprite>();
            deckIcons[i] = deckSprites[i].transform.FindChild("Icon").GetComponent<StaticSprite>();
        }

        localIconPosition = deckIcons[0].transform.localPosition;

        Refresh();
    }

    /// <summary>
    /// Redraws each slot from disk. A slot whose file exists gets frame 0 and a visible icon; a
    /// missing file gives frame 1 with the icon hidden, and Update treats frame 1 as the empty-slot
    /// marker. It also resets deck and icon positions and re-enables colliders, undoing any drag,
    /// and leaves ActiveDeck set to the last slot.
    /// </summary>
    private void Refresh()
    {
        for (int i = 0; i < _deck.Length; i++)
        {
            DeckEditorController.ActiveDeck = filename + (i + 1);

            if (File.Exists(DeckEditorController.FilePath))
            {
                deckIcons[i].gameObject.SetActive(true);
                deckSprites[i].CurrentFrame = 0;
                // The first line of a deck file holds the icon's frame number; a non-numeric first
                // line makes int.Parse throw.
                deckIcons[i].CurrentFrame = int.Parse(SteamExtensions.ReadAllLines(DeckEditorController.FilePath)[0]);
            }
            else
            {
                deckIcons[i].gameObject.SetActive(false);
                deckSprites[i].CurrentFrame = 1;
            }

            deckIcons[i].transform.localPosition = localIconPosition;
            deckSprites[i].transform.localPosition = Vector3.zero;
            deckSprites[i].collider.enabled = true;
        }
    }

    /// <summary>
    /// Places the dragged deck under the pointer. World x and y come from the origin of the camera
    /// ray through the mouse, world z is kept, and local z is then forced to -1.
    /// </summary>
    private void SnapDragDeck()
    {
        Vector3 dragPos = dragObject.transform.position;
        Vector3 origin = Camera.main.ScreenPointToRay(Input.mousePosition).origin;
        dragPos = new Vector3(origin.x, origin.y, dragPos.z);

        dragObject.transform.position = dragPos;
        dragObject.transform.localPosition = new Vector3(dragObject.transform.localPosition.x, dragObject.transform.localPosition.y, -1);
    }

    /// <summary>
    /// The source bytes are read into memory before the file is deleted, then written to the target
    /// path. ActiveDeck is switched between the two steps because FilePath follows it.
    /// </summary>
    private void Move()
    {
        DeckEditorController.ActiveDeck = filename + (command.Deck1 + 1);
        byte[] contents = SteamExtensions.ReadAllBytes(DeckEditorController.FilePath);
        SteamExtensions.Delete(DeckEditorController.FilePath);

        DeckEditorController.ActiveDeck = filename + (command.Deck2 + 1);
        SteamExtensions.WriteAllBytes(DeckEditorController.FilePath, contents);
    }

    /// <summary>
    /// Same steps as Move, but the source file is left in place.
    /// </summary>
    private void Copy()
    {
        DeckEditorController.ActiveDeck = filename + (command.Deck1 + 1);
        byte[] contents = SteamExtensions.ReadAllBytes(DeckEditorController.FilePath);

        DeckEditorController.ActiveDeck = filename + (command.Deck2 + 1);
        SteamExtensions.WriteAllBytes(DeckEditorController.FilePath, contents);
    }

    /// <summary>
    /// Used when the target slot is already filled: the source is read and deleted as in Move, and
    /// the target file is deleted before the bytes are written to it.
    /// </summary>
    private void Overwrite()
    {
        DeckEditorController.ActiveDeck = filename + (command.Deck1 + 1);
        byte[] contents = SteamExtensions.ReadAllBytes(DeckEditorController.FilePath);
        SteamExtensions.Delete(DeckEditorController.FilePath);

        DeckEditorController.ActiveDeck = filename + (command.Deck2 + 1);
        SteamExtensions.Delete(DeckEditorController.FilePath);
        SteamExtensions.WriteAllBytes(DeckEditorController.FilePath, contents);
    }

    private void Back()
    {
        Sounds.Play("Misc_Menu_Back", 1.0f, 0.0f, true);

        if (string.IsNullOrEmpty(ReturnScene))
            StartCoroutine(Transfer("Map"));
        else
            StartCoroutine(Transfer(ReturnScene));
    }

    private void Update()
    {
        // Paused
        if (pause)
            return;

        // Screen tutorial
        if (ScreenTutorial.IsActive)
            return;

        // Quit
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Back();
            return;
        }

        // Check for mouse down
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit hit; 
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 100f))
            {
                if (hit.collider.name == "Deck")
                {
                    // Slot index is the single character at position 5 of the parent's name, minus
                    // one; a sixth character of 3 gives index 2. Only one digit is read, so slot
                    // numbers run 1 to 9.
                    int deck = int.Parse(hit.collider.transform.parent.gameObject.name.Substring(5, 1)) - 1;

                    // Frame 1 marks an empty slot (see Refresh), so pressing it opens the editor
                    // for that slot at once instead of starting a drag.
                    if (deckSprites[deck].CurrentFrame == 1)
                    {
                        DeckEditorController.ActiveDeck = filename + (deck + 1);
                        StartCoroutine(Transfer("Deck Editor"));
                    }
                    else
                    {
                        dragObject = deckSprites[deck].gameObject;
                        // The collider is turned off so the release raycast hits the slot
                        // underneath rather than the dragged deck; it is re-enabled when the deck
                        // is dropped back or when Refresh runs.
                        dragObject.collider.enabled = false;

                        dragStart = Time.realtimeSinceStartup;
                        
                        SnapDragDeck();
                        // Recorded after the snap, so the tap test measures travel from the deck's
                        // snapped position rather than its slot position.
                        dragStartPos = dragObject.transform.localPosition;
                    }
                }

                if (hit.collider.gameObject == _mapButton)
                {
                    Bounce.BounceThis(_mapButton);
                    Back();
                    return;
                }
            }
        }

        // Check for mouse held
        else if (Input.GetMouseButton(0))
        {
            if (dragObject != null)
                SnapDragDeck();
        }

        // Check for mouse release
        else if (Input.GetMouseButtonUp(0))
        {
            if (dragObject != null)
            {
                // With the defaults, a release 0.1 s after the press and 0.05 units away is a tap
                // and opens the editor; 0.3 s or 0.25 units makes it a drop.
                if ((Time.realtimeSinceStartup - dragStart) < _tapTime && (dragStartPos - dragObject.transform.localPosition).magnitude < _tapDistance)
                {
                    dragObject.transform.localPosition = Vector3.zero;
                    Sounds.Play("Misc_Menu_Forward", 1f, 0f, true);
                    Bounce.BounceThis(dragObject);

                    int deck = int.Parse(dragObject.transform.parent.gameObject.name.Substring(5, 1)) - 1;

                    DeckEditorController.ActiveDeck = filename + (deck + 1);
                    StartCoroutine(Transfer("Deck Editor"));
                    dragObject = null;
                    return;
                }

                RaycastHit hit; 
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            
                if (Physics.Raycast(ray, out hit, 100f))
                {
                    Sounds.Play("Misc_Menu_Forward", 1f, 0f, true);
                
                    if (hit.collider.name == "Deck")
                    {
                        // deck1 is the dragged slot and deck2 the slot it was dropped on.
                        int deck1 = int.Parse(dragObject.transform.parent.gameObject.name.Substring(5, 1)) - 1;
                        int deck2 = int.Parse(hit.collider.transform.parent.gameObject.name.Substring(5, 1)) - 1;

                        command = new Command(deck1, deck2);

                        int deck = int.Parse(hit.collider.transform.parent.gameObject.name.Substring(5, 1)) - 1;

                        // An empty target offers Move or Copy; a filled target asks before
                        // Overwrite, and its No button does nothing beyond closing the popup.
                        if (deckSprites[deck].CurrentFrame == 1)
                        {
                            _mapButton.SetActive(false);
                            // Input pauses while the popup is open; OnHidePopup resumes input
                            // and refreshes both slots.
                            pause = true;
                            StartCoroutine(_popup.ShowPopup(OnHidePopup, "DeckManager_PopupCopy", 10, "DeckManager_Move", Move, 10, "DeckManager_Copy", Copy, delegate
                            { }));
                        }
                        else
                        {
                            _mapButton.SetActive(false);
                            pause = true;
                            StartCoroutine(_popup.ShowPopup(OnHidePopup, "DeckManager_PopupOverwrite", 4, "DeckManager_Yes", Overwrite, 7, "DeckManager_No", delegate
                            { }, null));
                        }
                    }
                    else
                    {
                        // Dropped on something that is not a deck: the deck returns to its slot
                        // and can be picked up again.
                        Sounds.Play("Misc_Menu_Back", 1.0f, 0.0f, true);

                        dragObject.collider.enabled = true;
                        dragObject.transform.localPosition = Vector3.zero;
                    }
                }
                else
                {
                    // Nothing under the pointer, so the deck simply snaps back.
                    dragObject.collider.enabled = true;
                    dragObject.transform.localPosition = Vector3.zero;
                }
            
                // Cleared on every non-tap release; the popup paths leave the deck where it was
                // dropped until Refresh repositions it.
                dragObject = null;
            }
        }
    }

    /// <summary>
    /// Popup close callback passed to ShowPopup. It restores the map button, resumes input and
    /// calls Refresh, so the slots show the result of any file operation and the dragged deck
    /// returns to its place.
    /// </summary>
    public void OnHidePopup()
    {
        _mapButton.SetActive(true);
        pause = false;
        Refresh();
    }

    /// <summary>
    /// Sets pause before fading so no input is handled during the transfer, waits one frame at a
    /// time until the fade-out callback clears isFading, then loads the named scene. StartCoroutine
    /// runs this up to its first yield immediately, so pause is already set when Update returns.
    /// </summary>
    public IEnumerator Transfer(string location)
    {
        pause = true;

        bool isFading = true;
        Camera.main.GetComponent<CameraFader>().FadeOut(delegate
        {
            isFading = false;
        });

        while (isFading)
            yield return null;

        Services.LoadLevel(location);
    }
}
