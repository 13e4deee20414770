/*
 * Runs a deck-building screen for a draft. Awake rolls a random pool of 90 cards into the library
 * list, and Setup binds two panels of nine card slots each, shown as three rows of three. The
 * player moves single copies between library and deck by dragging, by ctrl-clicking, or by tapping
 * a card to zoom it. Library and deck are lists of ID and amount entries, so every move takes one
 * copy from one list and adds it to the other. Drops into the deck are checked against per-rarity
 * copy caps, a single legendary and a 40-card limit. Update drives all input each frame, the
 * refresh methods sort the lists in place and redraw slots only when the visible top row changes,
 * and Leave needs at least 25 cards before it stores the deck as comma-separated IDs and fades to
 * the match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using UnityEngine;

using Steamworks;

using BattleEnums;


public class DraftEditorController : MonoBehaviour {
    /// <summary>
    /// Static, so it is shared by every instance and survives scene loads; it names the deck file
    /// that FilePath builds.
    /// </summary>
    public static string ActiveDeck = "Deck_1";
    /// <summary>
    /// With the default value the path is the persistent data folder followed by "/Deck_1.txt";
    /// Load reads the icon frame and card IDs from this file.
    /// </summary>
    public static string FilePath {
        get { return Application.persistentDataPath + "/" + ActiveDeck + ".txt"; }
    }

    [SerializeField] private CardData _cardData;

	[SerializeField] private GameObject _library;
	[SerializeField] private GameObject _deck;

    [SerializeField] private Transform _libraryButton;
    [SerializeField] private Transform _deckButton;

    [SerializeField] private GameObject _libraryDropBox;
    [SerializeField] private GameObject _deckDropBox;

    [SerializeField] private Card _dragCard;
    [SerializeField] private GameObject _fader;

    [SerializeField] private MeshText _librarySortMode;
    [SerializeField] private MeshText _deckSortMode;

    [SerializeField] private MeshText _cardNumber;
    [SerializeField] protected StaticSprite _deckIcon;

    [SerializeField] private Notification _notification;

    [SerializeField] private Popup _popup;

    [SerializeField] private CardInfo _cardInfo;

    [SerializeField] private GameObject _moreInfoObject;

    /// <summary>
    /// Units per second at which a bumped panel shrinks back to scale 1; at 1.0, a bump to 1.15
    /// settles in 0.15 seconds.
    /// </summary>
    [SerializeField]
    private float _scaleSpeed = 1.0f;

    /// <summary>
    /// Scale for the zoomed card; closing the zoom view sets it back to 0.8.
    /// </summary>
    [SerializeField]
    private float _zoomCardScale = 3.2f;

    /// <summary>
    /// Local x and y of the zoomed card; its z is kept, so it stays in its own depth layer.
    /// </summary>
    [SerializeField]
    private Vector2 _zoomCardPosition = (Vector2)Vector3.zero;

    /// <summary>
    /// Scroll speed in rows per second, multiplied by the slider's offset from centre, which is at
    /// most 0.5; at 15, a fully pulled slider moves 7.5 rows per second.
    /// </summary>
    [SerializeField]
    private float _scrollSpeed = 15f;

    /// <summary>
    /// Nine slots per panel, taken from children "Card 1" to "Card 9" in Setup; slot i shows list
    /// index step * 3 + i.
    /// </summary>
    private Card[] libraryCards = new Card[9];
    private Card[] deckCards = new Card[9];

    /// <summary>
    /// Slider knob under the mouse since the last press, or null; the release clears it.
    /// </summary>
    private GameObject draggingButton;

    /// <summary>
    /// True from picking up a card until release; draggingLibraryCard tells the drop and ReturnCard
    /// which list the held copy came from.
    /// </summary>
    private bool draggingCard;
    private bool draggingLibraryCard;
    /// <summary>
    /// Time and local position at pick-up, compared at release against the tap limits to tell a tap
    /// from a drag.
    /// </summary>
    private float dragStart;
    private Vector3 dragStartPos;

    /// <summary>
    /// Blocks Update while the camera fades in or out.
    /// </summary>
    private bool pause;

    /// <summary>
    /// Each panel's sort button steps through these in order, and _NUM marks the end so the mode
    /// wraps back to Alphabetical.
    /// </summary>
    enum SortModes {
        Alphabetical,
        Rarity,
        Duplicates,
        Arrows,
        Theme,
        Icons,
        _NUM
    }

    /// <summary>
    /// Entries of card ID and amount. Library entries stay at amount 0, so Get still finds every
    /// rolled ID, while a deck entry is removed with its last copy.
    /// </summary>
    private List<Library.Entry> library;
    private List<Library.Entry> deck;

    /// <summary>
    /// Top row drawn last time; -1 is never a real row, so setting it forces the next refresh to
    /// redraw.
    /// </summary>
    private int previousLibraryStep = 0;
    /// <summary>
    /// Fractional scroll position, built up by the slider and by whole steps from arrows and wheel,
    /// then clamped and rounded in _Refresh.
    /// </summary>
    private float currentLibraryStep = 0;

    private int previousDeckStep = 0;
    private float currentDeckStep = 0;

    /// <summary>
    /// Set while a card is shown zoomed; Update then handles only the More Info button and closing
    /// the zoom.
    /// </summary>
    private bool lookingAtCard;

    /// <summary>
    /// Set when a zero-copy card is zoomed on mouse down, so the release of that same click does
    /// not close the zoom at once.
    /// </summary>
    private bool waitForMouseUp;

    /// <summary>
    /// Set by the forced refreshes so redrawing after a move plays no scroll sound.
    /// </summary>
    private bool skipSound;

    /// <summary>
    /// The library starts in Duplicates (set in Setup) and the deck in Alphabetical, the enum's
    /// first value.
    /// </summary>
    private SortModes librarySortMode;
    private SortModes deckSortMode;

    /// <summary>
    /// Maps the knob's local y to a 0..1 value: y = 5 gives 0, rest at y = 0 gives 0.5, y = -5
    /// gives 1, and _Refresh scrolls by the distance from 0.5.
    /// </summary>
    private float Button(Transform buttonTransform) {
        return Mathf.Clamp(Mathf.Abs(buttonTransform.localPosition.y - 5f) / 10f, 0f, 1f);
    }
    /// <summary>
    /// Inverse of the getter: 0.5 gives y = 0, and 1 gives y = -5.
    /// </summary>
    private void Button(Transform buttonTransform, float val) {
        var pos = buttonTransform.localPosition;
        pos.y = Mathf.Clamp(5f - 10 * val, -5f, 5f);
        buttonTransform.localPosition = pos;
    }

    private void Awake() {
        Utility.UnusedVar(_notification);

        // The draft reuses only the entry type and list shape of the player's library: its Fill
        // empties the copy so the pool holds nothing but rolled cards.
        library = Library.Copy();
        Setup();
        Fill();
    }

    /// <summary>
    /// Fills the lists before the first draw: the draft rolls its pool into the emptied library.
    /// </summary>
    protected virtual void Fill() {
        library.Clear();

        // Only the first 90 cells of entries are filled. drawCounts is indexed by card ID, and
        // rolled IDs range from 0 to 189.
        int[] entries = new int[100];
        int[] drawCounts = new int[200];

        string code = string.Empty;

        for (int i = 0; i < 200; ++i) {
            drawCounts[i] = 0;
        }

        // A drift offset starting between 0 and 4; on each draw, two separate 3-in-100 chances (a
        // roll of 97 to 99) raise it by 1 or by 2.
        var t = UnityEngine.Random.Range(0, 5);

        for (int i = 0; i < 90; ++i) {
            if (UnityEngine.Random.Range(0, 100) > 96) {
                t++;
            }
            if (UnityEngine.Random.Range(0, 100) > 96) {
                t+=2;
            }

            // Range with int bounds excludes its maximum, so the roll lies between 0 and 1903, and
            // dividing by 10 gives 0 to 190; for example, 1234 becomes 123.
            entries[i] = UnityEngine.Random.Range(0 + UnityEngine.Random.Range(0, 5), 1900 + UnityEngine.Random.Range(0, 5));

            entries[i] = entries[i] / 10;

            // A 5-in-22 chance (17 to 21) adds the drift, and a 3-in-22 chance subtracts drift +
            // 1, shifting the ID toward nearby cards.
            if (UnityEngine.Random.Range(0, 22) > 16) {
                entries[i] = entries[i] + t;
            }
            if (UnityEngine.Random.Range(0, 22) < 3) {
                entries[i] = entries[i] - (t + 1);
            }
            // An ID above 189 becomes 190 minus itself, which is zero or negative and is then
            // clamped to 0; for example, 193 becomes -3 and then 0.
            if (entries[i] > 189) {
                entries[i] = 190 - entries[i];
            }
            if (entries[i] > 189) {
                entries[i] = 0;
            }
            if (entries[i] < 0) {
                entries[i] = 0;
            }

            // Rerolls uniformly over 0 to 189 while the current ID has already been drawn more
            // than five times.
            while (drawCounts[entries[i]] > 5) {
                entries[i] = UnityEngine.Random.Range(0, 190);
                if (entries[i] > 189) {
                    entries[i] = 0;
                }
            }

            // Fixes the rarity split. Slots 0..59 must be common, slots 60..84 must be uncommon
            // (25 cards), and slots 85..89 must be rare or legendary (5 cards). Each loop rerolls
            // uniformly until the rarity matches, so it never ends if the card data holds no card
            // of that rarity.
            if (i < 60) {
                while (_cardData.cards[entries[i]].rarity != CardData.CardRarity.common) {
                    entries[i] = UnityEngine.Random.Range(0, 190);
                    if (entries[i] > 189) {
                        entries[i] = 0;
                    }
                }
            }
            if (i > 59 && i < 85) {
                while (_cardData.cards[entries[i]].rarity != CardData.CardRarity.uncommon) {
                    entries[i] = UnityEngine.Random.Range(0, 190);
                    if (entries[i] > 189) {
                        entries[i] = 0;
                    }
                }
            }
            if (i > 84) {
                while (_cardData.cards[entries[i]].rarity != CardData.CardRarity.rare && _cardData.cards[entries[i]].rarity != CardData.CardRarity.legendary) {
                    entries[i] = UnityEngine.Random.Range(0, 190);
                    if (entries[i] > 189) {
                        entries[i] = 0;
                    }
                }
            }

            // drawCounts counts draws per ID, and the reroll loop above reads it.
            drawCounts[entries[i]]++;

            // A repeated ID raises the amount of its existing entry, so the library holds at most
            // one entry per ID.
            bool done = false;
            foreach (var entry in library) {
                if (entries[i] == entry.ID) {
                    done = true;
                    entry.Amount++;
                    break;
                }
            }
            if (!done) {
                library.Add(new Library.Entry(entries[i], 1));
            }


            
        }
    }

    private void Setup() {
        // The deck list starts empty. A deck is only filled from a file if Load is called, and
        // Load needs the pool Fill has already rolled.
        librarySortMode = SortModes.Duplicates;
        deck = new List<Library.Entry>();
        for (int i = 0; i < 9; ++i) {
            // Slot objects must be named "Card 1" to "Card 9" directly under each panel; Update
            // also finds clicked slots by that name prefix.
            libraryCards[i] = _library.transform.FindChild("Card " + (i+1).ToString()).GetComponent<Card>();
            deckCards[i] = _deck.transform.FindChild("Card " + (i+1).ToString()).GetComponent<Card>();
        }

        // Each drop box is shown only while a card from the other panel is held.
        _libraryDropBox.SetActive(false);
        _deckDropBox.SetActive(false);

        _dragCard.gameObject.SetActive(false);
    }

    private void Start() {
        // Sets this quest log entry to 100 each time the screen starts.
        Quests.Log["TutorialDeckWobble"] = 100;

        ForceRefresh();

        // Input stays blocked until the fade-in callback clears pause.
        pause = true;
        Camera.main.GetComponent<CameraFader>().FadeIn(() => { pause = false; });
    }

    /// <summary>
    /// Sums copies rather than entries, so two entries of 3 copies count as 6; this total is
    /// checked against the 25 minimum and the 40 maximum.
    /// </summary>
    private int Count() {
        int count = 0;
        foreach (var entry in deck) {
            count += entry.Amount;
        }
        return count;
    }

    /// <summary>
    /// Sorts the list in place for the panel's mode, labels the mode, turns the slider offset into
    /// a scroll step, and redraws the nine slots only if the rounded top row changed. Because the
    /// slider calls this every frame while held, the sort also runs every frame.
    /// </summary>
    private void _Refresh(Transform buttonTransform, Card[] cardObjects, List<Library.Entry> cards, ref float curStep, ref int prevStep, MeshText sortModeText, SortModes sortMode) {
        switch (sortMode) {
            // Any mode not listed falls through to the alphabetical sort.
            default:
            case SortModes.Alphabetical:
                cards.Sort((a, b) => _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name));

                sortModeText.Text = Fetcher.Text["Misc_Alphabetical"];
                break;
            case SortModes.Duplicates:
                // More copies first, then names in order; for example, x5 comes before x2, and two
                // x2 cards are ordered by name.
                cards.Sort((a, b) => {
                    int ret = b.Amount - a.Amount;
                    if (ret == 0) {
                        ret = _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name);
                    }
                    return ret;
                });

                sortModeText.Text = Fetcher.Text["Misc_Duplicates"];
                break;
            case SortModes.Rarity:
                cards.Sort((a, b) => {
                    // A higher rarity value comes first, and ties are broken by name.
                    int ret = (int)_cardData.cards[b.ID].rarity - (int)_cardData.cards[a.ID].rarity;
                    if (ret == 0) {
                        ret = _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name);
                    }
                    return ret;
                });

                sortModeText.Text = Fetcher.Text["Misc_Rarity"];
                break;
            case SortModes.Arrows:
                // Cards with more arrows come first, then a higher SortVal, then names in order.
                cards.Sort((a, b) => {
                    int ret = _cardData.cards[b.ID].arrowSet.Count() - _cardData.cards[a.ID].arrowSet.Count();
                    if (ret == 0) {
                        ret = _cardData.cards[b.ID].arrowSet.SortVal() - _cardData.cards[a.ID].arrowSet.SortVal();
                    }
                    if (ret == 0) {
                        ret = _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name);
                    }
                    return ret;
                });

                sortModeText.Text = Fetcher.Text["Misc_Arrows"];
                break;
            case SortModes.Theme:
                cards.Sort((a, b) => {
                    // Ascending by game series, then by name; it is the only mode besides
                    // Alphabetical that sorts in ascending order.
                    int ret = _cardData.cards[a.ID].gameSeries.CompareTo(_cardData.cards[b.ID].gameSeries);
                    if (ret == 0) {
                        ret = _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name);
                    }
                    return ret;
                });

                sortModeText.Text = Fetcher.Text["Misc_Theme"];
                break;
            case SortModes.Icons:
                cards.Sort((a, b) => {
                    // A higher TypeVal comes first, then names in order.
                    int ret = _cardData.cards[b.ID].TypeVal - _cardData.cards[a.ID].TypeVal;
                    if (ret == 0) {
                        ret = _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name);
                    }
                    return ret;
                });

                sortModeText.Text = Fetcher.Text["Misc_Icons"];
                break;
        }

        float but = Button(buttonTransform);

        // Rows needed, rounded up: 10 entries give 3 full rows plus 1, so 4 rows.
        int count = cards.Count / 3;
        if (cards.Count % 3 > 0) {
            count++;
        }
        // Three rows fit on screen, so 4 rows allow top rows 0 and 1; 9 or fewer entries allow
        // only row 0.
        int max = Math.Max(0, count - 3);

        // With dt = 0.02 and the knob fully pulled down (1.0), curStep grows by 0.5 * 0.02 * 15 =
        // 0.15 this frame.
        curStep += (but - 0.5f) * Time.deltaTime * _scrollSpeed;
        curStep = Mathf.Clamp(curStep, 0, max);
        int step = Mathf.RoundToInt(curStep);

        // Skips the slot redraw and the card counter as well, so a list change is only shown once
        // the row changes or prevStep is forced to -1.
        if (step == prevStep) {
            return;
        }

        if (!skipSound) {
            Sounds.Play("Gameplay_Enemy_Card_Turns_Shown_To_Player", 0.5f, 0f);
        }

        for (int i = 0; i < 9; ++i) {
            int idx = step * 3 + i;
            if (idx < cards.Count) {
                cardObjects[i].gameObject.SetActive(true);

                // Stores the ID on the slot first; clicks, right-clicks and drags later read it
                // from cardID.
                cardObjects[i].SetCard(cardObjects[i].cardID = cards[idx].ID);
                cardObjects[i].transform.FindChild("Multiples").GetComponent<MeshText>().Text = "x" + cards[idx].Amount.ToString();

                // Material 1 is used only for zero copies, so nonzero rarity values shift up by
                // one to skip it: a rarity value of 0 keeps material 0, and a value of 1 uses 2.
                if (cards[idx].Amount == 0) {
                    cardObjects[i].cardFrame.renderer.material = cardObjects[i].cardMaterial[1];
                } else {
                    int materialIndex = (int)_cardData.cards[cards[idx].ID].rarity;

                    if (materialIndex > 0) { materialIndex++; }

                    cardObjects[i].cardFrame.renderer.material = cardObjects[i].cardMaterial[materialIndex];
                }
            } else {
                cardObjects[i].gameObject.SetActive(false);
            }
        }

        prevStep = step;

        int cardCount = Count();

        // Shows, for example, "18/25+", in red until the deck holds 25 copies, the number needed
        // to leave.
        _cardNumber.Text = string.Format("{0}/{1}+", cardCount, 25);
        _cardNumber.GetComponentInChildren<MeshRenderer>().material.color = cardCount < 25 ? Color.red : Color.white;
    }
    /// <summary>
    /// Same as _Refresh except that Duplicates mode leaves the list in its current order instead of
    /// sorting by count.
    /// </summary>
    private void _RefreshDeck(Transform buttonTransform, Card[] cardObjects, List<Library.Entry> cards, ref float curStep, ref int prevStep, MeshText sortModeText, SortModes sortMode) {
        switch (sortMode) {
            default:
            case SortModes.Alphabetical:
                cards.Sort((a, b) => _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name));

                sortModeText.Text = Fetcher.Text["Misc_Alphabetical"];
                break;
            // Without this re-sort, a card whose count just changed keeps its place instead of
            // jumping to another slot.
            case SortModes.Duplicates:
                sortModeText.Text = Fetcher.Text["Misc_Duplicates"];
                break;
            case SortModes.Rarity:
                cards.Sort((a, b) => {
                    int ret = (int)_cardData.cards[b.ID].rarity - (int)_cardData.cards[a.ID].rarity;
                    if (ret == 0) {
                        ret = _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name);
                    }
                    return ret;
                });

                sortModeText.Text = Fetcher.Text["Misc_Rarity"];
                break;
            case SortModes.Arrows:
                cards.Sort((a, b) => {
                    int ret = _cardData.cards[b.ID].arrowSet.Count() - _cardData.cards[a.ID].arrowSet.Count();
                    if (ret == 0) {
                        ret = _cardData.cards[b.ID].arrowSet.SortVal() - _cardData.cards[a.ID].arrowSet.SortVal();
                    }
                    if (ret == 0) {
                        ret = _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name);
                    }
                    return ret;
                });

                sortModeText.Text = Fetcher.Text["Misc_Arrows"];
                break;
            case SortModes.Theme:
                cards.Sort((a, b) => {
                    int ret = _cardData.cards[a.ID].gameSeries.CompareTo(_cardData.cards[b.ID].gameSeries);
                    if (ret == 0) {
                        ret = _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name);
                    }
                    return ret;
                });

                sortModeText.Text = Fetcher.Text["Misc_Theme"];
                break;
            case SortModes.Icons:
                cards.Sort((a, b) => {
                    int ret = _cardData.cards[b.ID].TypeVal - _cardData.cards[a.ID].TypeVal;
                    if (ret == 0) {
                        ret = _cardData.cards[a.ID].name.CompareTo(_cardData.cards[b.ID].name);
                    }
                    return ret;
                });

                sortModeText.Text = Fetcher.Text["Misc_Icons"];
                break;
        }

        float but = Button(buttonTransform);

        int count = cards.Count / 3;
        if (cards.Count % 3 > 0) {
            count++;
        }
        int max = Math.Max(0, count - 3);

        curStep += (but - 0.5f) * Time.deltaTime * _scrollSpeed;
        curStep = Mathf.Clamp(curStep, 0, max);
        int step = Mathf.RoundToInt(curStep);

        if (step == prevStep) {
            return;
        }

        if (!skipSound) {
            Sounds.Play("Gameplay_Enemy_Card_Turns_Shown_To_Player", 0.5f, 0f);
        }

        for (int i = 0; i < 9; ++i) {
            int idx = step * 3 + i;
            if (idx < cards.Count) {
                cardObjects[i].gameObject.SetActive(true);

                cardObjects[i].SetCard(cardObjects[i].cardID = cards[idx].ID);
                cardObjects[i].transform.FindChild("Multiples").GetComponent<MeshText>().Text = "x" + cards[idx].Amount.ToString();

                if (cards[idx].Amount == 0) {
                    cardObjects[i].cardFrame.renderer.material = cardObjects[i].cardMaterial[1];
                } else {
                    int materialIndex = (int)_cardData.cards[cards[idx].ID].rarity;

                    if (materialIndex > 0) { materialIndex++; }

                    cardObjects[i].cardFrame.renderer.material = cardObjects[i].cardMaterial[materialIndex];
                }
            } else {
                cardObjects[i].gameObject.SetActive(false);
            }
        }

        prevStep = step;

        int cardCount = Count();

        _cardNumber.Text = string.Format("{0}/{1}+", cardCount, 25);
        _cardNumber.GetComponentInChildren<MeshRenderer>().material.color = cardCount < 25 ? Color.red : Color.white;
    }
    /// <summary>
    /// Not forced, so each panel only redraws if its rounded row changed.
    /// </summary>
    private void Refresh() {
        _Refresh(_libraryButton, libraryCards, library, ref currentLibraryStep, ref previousLibraryStep, _librarySortMode, librarySortMode);
        _Refresh(_deckButton, deckCards, deck, ref currentDeckStep, ref previousDeckStep, _deckSortMode, deckSortMode);
    }
    /// <summary>
    /// Setting both previous steps to -1 makes both panels redraw, and the forced redraw plays no
    /// sound.
    /// </summary>
    private void ForceRefresh() {
        skipSound = true;
        previousDeckStep = -1;
        previousLibraryStep = -1;
        Refresh();
        skipSound = false;
    }

    /// <summary>
    /// Draws the library through _RefreshDeck, so in Duplicates mode its order stays put, while the
    /// deck panel sorts as usual.
    /// </summary>
    private void RefreshDeck() {
        _RefreshDeck(_libraryButton, libraryCards, library, ref currentLibraryStep, ref previousLibraryStep, _librarySortMode, librarySortMode);
        _Refresh(_deckButton, deckCards, deck, ref currentDeckStep, ref previousDeckStep, _deckSortMode, deckSortMode);
    }
    private void ForceRefreshDeck() {
        skipSound = true;
        previousDeckStep = -1;
        previousLibraryStep = -1;
        RefreshDeck();
        skipSound = false;
    }

    /// <summary>
    /// Linear search by card ID; true if any entry matches.
    /// </summary>
    private bool Contains(List<Library.Entry> collection, int cardID) {
        foreach (var entry in collection) {
            if (cardID == entry.ID) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Counts entries, not copies, so with the one-legendary limit, any legendary already in the
    /// deck blocks adding another legendary of any ID.
    /// </summary>
    private int CountRarity(List<Library.Entry> collection, CardData.CardRarity rarity) {
        int count = 0;
        foreach (var entry in collection) {
            if (_cardData.cards[entry.ID].rarity == rarity) {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Copy limits per deck: common 5, uncommon 3, rare and legendary 1; any other value gets the
    /// common limit.
    /// </summary>
    public static int MaxCopies(CardData.CardRarity rarity) {
        switch (rarity) {
            default:
            case CardData.CardRarity.common:
                return 5;
            case CardData.CardRarity.uncommon:
                return 3;
            case CardData.CardRarity.rare:
            case CardData.CardRarity.legendary:
                return 1;
        }
    }

    /// <summary>
    /// Returns the first entry with the ID, or null if none; callers dereference the result
    /// directly.
    /// </summary>
    private Library.Entry Get(List<Library.Entry> collection, int cardID) {
        foreach (var entry in collection) {
            if (cardID == entry.ID) {
                return entry;
            }
        }
        return null;
    }
    /// <summary>
    /// Moves the dragged card to the x and y of the ray origin under the mouse, keeping its z.
    /// </summary>
    private void SnapDragCard() {
        var oldPos = _dragCard.transform.position;

        var mousePos = Camera.main.ScreenPointToRay(Input.mousePosition).origin;

        var newPos = new Vector3(mousePos.x, mousePos.y, oldPos.z);

        _dragCard.transform.position = newPos;
    }
    /// <summary>
    /// Puts back the copy that was taken at pick-up. Library entries are never removed, so Get
    /// finds them, but a deck entry may have been removed with its last copy and is then added
    /// again.
    /// </summary>
    private void ReturnCard() {
        if (draggingLibraryCard) {
            Get(library, _dragCard.cardID).Amount++;
        } else {
            if (!Contains(deck, _dragCard.cardID)) {
                deck.Add(new Library.Entry(_dragCard.cardID, 1));
            } else {
                Get(deck, _dragCard.cardID).Amount++;
            }
        }
    }

    /// <summary>
    /// Reads a deck file with the icon frame on its first line and comma-separated card IDs on its
    /// second, moving each listed copy from the pool into the deck.
    /// </summary>
    protected void Load() {
        if (File.Exists(FilePath)) {
            // Has a file

            string[] allText = SteamExtensions.ReadAllLines(FilePath);

            // Get Theme
            _deckIcon.CurrentFrame = int.Parse(allText[0]);

            // Get Cards
            string[] cardIDs = allText[1].Split(',');

            // Replaces any deck built so far, without returning its copies to the library first.
            deck = new List<Library.Entry>();

            foreach (var id in cardIDs) {
                // Skips empty pieces, such as the one after the trailing comma that CardIDs
                // writes.
                if (id.Trim() == string.Empty) { continue; }
                int cardID = int.Parse(id);
                // A listed ID is accepted only while the pool still has a copy of it; for example,
                // a file with three copies of an ID the pool holds twice fails on the third copy.
                if (Contains(library, cardID) && Get(library, cardID).Amount > 0) {
                    // Has card

                    // Remove from library
                    Get(library, cardID).Amount--;

                    // Add to deck
                    if (Contains(deck, cardID)) {
                        Get(deck, cardID).Amount++;
                    } else {
                        deck.Add(new Library.Entry(int.Parse(id), 1));
                    }
                } else {
                    // Returns every copy loaded so far to the library and empties the deck; the
                    // loop then carries on with the IDs that remain.
                    Debug.LogError("Couldn't create deck. Roll back.");
                    foreach (var entry in deck) {
                        Get(library, entry.ID).Amount += entry.Amount;
                    }
                    deck = new List<Library.Entry>();
                }
            }
        }
    }

    /// <summary>
    /// Hands the deck to GameUpdate for the match; nothing is written to FilePath here.
    /// </summary>
    private void Save() {
        GameUpdate.PlayerDeck = CardIDs();
    }

    /// <summary>
    /// One ID per copy, each followed by a comma: entries 12 x2 and 40 x1 give "12,12,40,".
    /// </summary>
    protected string CardIDs() {
        string cardIDs = string.Empty;
        foreach (var entry in deck) {
            for (int i = 0; i < entry.Amount; ++i) {
                cardIDs += entry.ID + ",";
            }
        }
        return cardIDs;
    }

    /// <summary>
    /// Moves one copy at once on a ctrl-click. From the library, it applies the same checks as a
    /// drag-drop onto the deck and takes the copy from the library only if it succeeds. From the
    /// deck, it always moves the copy back.
    /// </summary>
    private void InstantTransfer(bool fromLibrary, int ci) {
        if (fromLibrary) {
            CardData.CardObj card = _cardData.cards[ci];
            int max = MaxCopies(card.rarity);

            bool valid = true;

            // Both checks run, so one click can show both the legendary message and the deck-full
            // message.
            if (card.rarity == CardData.CardRarity.legendary && CountRarity(deck, card.rarity) >= max) {
                _notification.Popup("Error_SingleLegendary");
                valid = false;
            }

            // 40 copies is the deck maximum; the counter shows only the 25 minimum.
            if (Count() >= 40) {
                _notification.Popup("Error_DeckFull");
                valid = false;
            }

            if (!Contains(deck, ci) && valid) {
                Sounds.Play("Misc_Deck_Editor_Drop_Card", 1f, 0f);

                deck.Add(new Library.Entry(ci, 1));
                // Bumps the deck panel to 1.15, and Update shrinks it back each frame.
                _deck.transform.localScale = new Vector3(1.15f, 1.15f, 1f);
                Get(library, ci).Amount -= 1;
                ForceRefreshDeck();
            } else {
                var deckEntry = Get(deck, ci);
                if (valid && deckEntry.Amount < max) {
                    Sounds.Play("Misc_Deck_Editor_Drop_Card", 1f, 0f);
                    deckEntry.Amount++;
                    _deck.transform.localScale = new Vector3(1.15f, 1.15f, 1f);
                    Get(library, ci).Amount -= 1;
                    ForceRefreshDeck();
                } else {
                    if (valid && deckEntry.Amount >= max) {
                        _notification.Popup("Error_NoMoreCopies");
                    }
                    Sounds.Play("Gameplay_Card_Drawing", 1f, 0f);
                }
            }
        } else {
            // Going back to the library needs no checks; the deck entry loses one copy, or is
            // removed when it held the last one.
            Sounds.Play("Misc_Deck_Editor_Drop_Card", 1f, 0f);
            Get(library, ci).Amount++;
            _library.transform.localScale = new Vector3(1.15f, 1.15f, 1f);
            if (Get(deck, ci).Amount > 1) {
                Get(deck, ci).Amount--;
            } else {
                deck.Remove(Get(deck, ci));
            }
            ForceRefresh();
        }
    }

    /// <summary>
    /// Checks are ordered: pause, the tutorial, the pending mouse-up, then the panel scale decay,
    /// then the zoom view. Only after those is a single mouse or wheel event handled, and the first
    /// matching branch wins, so a press and a scroll in the same frame handle only the press.
    /// </summary>
    private void Update() {
        if (pause) { return; }

        if (ScreenTutorial.IsActive) {
            return;
        }

        // Swallows the release of the click that opened a zoom, then input resumes on the next
        // frame.
        if (waitForMouseUp) {
            if (Input.GetMouseButtonUp(0)) {
                waitForMouseUp = false;
            }
            return;
        }

		// Shrinks a bumped panel back to scale 1 at _scaleSpeed per second, without going below 1.
		if (_deck.transform.localScale.x != 1) {
            var scale = _deck.transform.localScale.x;
            scale -= Time.deltaTime * _scaleSpeed;
            if (scale < 1) { scale = 1; }
            _deck.transform.localScale = new Vector3(scale, scale, 1);
        }
		if (_library.transform.localScale.x != 1) {
            var scale = _library.transform.localScale.x;
            scale -= Time.deltaTime * _scaleSpeed;
            if (scale < 1) { scale = 1; }
            _library.transform.localScale = new Vector3(scale, scale, 1);
        }

        // While a card is zoomed, every release either opens More Info (keeping the zoom) or
        // closes the zoom; nothing else is handled.
        if (lookingAtCard) {
            if (Input.GetMouseButtonUp(0)) {
                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit, 100f)) {
                    if (hit.collider.gameObject.name == "More Info") {
                        _cardInfo.gameObject.SetActive(true);
                        _moreInfoObject.SetActive(false);
                        _cardInfo.SetCard(_dragCard.cardID);
                        return;
                    }
                }
                _cardInfo.gameObject.SetActive(false);
                _moreInfoObject.SetActive(false);
                Sounds.Play("Gameplay_Card_Drawing", 1f, 0f);
                // Sets the dragged card back to its normal size before hiding it, so the next drag
                // starts small.
                _dragCard.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                _dragCard.gameObject.SetActive(false);
                lookingAtCard = false;
                _fader.SetActive(false);
            }
            return;
        }

        // A press starts one of these: a slider drag, a card pick-up or ctrl transfer, a zoom of a
        // zero-copy library card, or one of the buttons.
        if (Input.GetMouseButtonDown(0)) {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 100f)) {
                if (hit.collider.gameObject == _deckButton.gameObject || hit.collider.gameObject == _libraryButton.gameObject) {
                    draggingButton = hit.collider.gameObject;
                } else {
                    // The slot's parent name, "Library" or "Deck", tells which list the clicked ID
                    // belongs to.
                    if (hit.collider.gameObject.name.Contains("Card ")) {
                        Sounds.Play("Gameplay_Card_Picking", 1f, 0f);
                        if (hit.collider.gameObject.transform.parent.gameObject.name == "Library") {
                            int ci = hit.collider.gameObject.GetComponent<Card>().cardID;
                            // A library card with no copies left cannot be picked up, so clicking
                            // it opens the zoom view instead.
                            if (Get(library, ci).Amount > 0) {
                                // Only the left Control key triggers the instant transfer.
                                if (Input.GetKey(KeyCode.LeftControl)) {
                                    InstantTransfer(true, ci);
                                } else {
                                    draggingCard = true;
                                    draggingLibraryCard = true;

                                    dragStart = Time.realtimeSinceStartup;

                                    SnapDragCard();

                                    dragStartPos = _dragCard.transform.localPosition;


                                    _dragCard.gameObject.SetActive(true);
                                    _dragCard.SetCard(_dragCard.cardID = ci);

                                    // The copy leaves the library at pick-up; the drop then either
                                    // adds it to the deck or ReturnCard puts it back.
                                    Get(library, ci).Amount--;

                                    // In Duplicates mode the panel is not redrawn, so the slots
                                    // keep their order and counts until release.
                                    if (librarySortMode != SortModes.Duplicates) {
                                        ForceRefresh();
                                    }

                                    // Shows only the deck's drop box, so a library card can only
                                    // be dropped on the deck.
                                    _deckDropBox.SetActive(true);
                                }
                            } else {
                                // Opens the zoom directly, and waitForMouseUp keeps this click's
                                // own release from closing it.
                                waitForMouseUp = true;
                                _fader.SetActive(true);
                                _moreInfoObject.SetActive(true);
                                lookingAtCard = true;
                                _dragCard.gameObject.SetActive(true);
                                _dragCard.SetCard(_dragCard.cardID = ci);
                                _dragCard.transform.localScale = new Vector3(_zoomCardScale, _zoomCardScale, 1f);
                                _dragCard.transform.localPosition = new Vector3(_zoomCardPosition.x, _zoomCardPosition.y, _dragCard.transform.localPosition.z);
                                return;
                            }
                        } else if (hit.collider.gameObject.transform.parent.gameObject.name == "Deck") {
                            int ci = hit.collider.gameObject.GetComponent<Card>().cardID;

                            if (Input.GetKey(KeyCode.LeftControl)) {
                                InstantTransfer(false, ci);
                            } else {
                                draggingCard = true;
                                draggingLibraryCard = false;

                                dragStart = Time.realtimeSinceStartup;

                                SnapDragCard();

                                dragStartPos = _dragCard.transform.localPosition;


                                _dragCard.gameObject.SetActive(true);
                                _dragCard.SetCard(_dragCard.cardID = ci);

                                // The copy leaves the deck at pick-up, removing the entry if it
                                // was the last one; a tap or a missed drop restores it through
                                // ReturnCard.
                                if (Get(deck, ci).Amount > 1) {
                                    Get(deck, ci).Amount--;
                                } else {
                                    deck.Remove(Get(deck, ci));
                                }
                                ForceRefresh();

                                _libraryDropBox.SetActive(true);
                            }
                        }
                    } else {
                        if (hit.collider.gameObject.name == "Library Sort Mode") {
                            Sounds.Play("Misc_Menu_Forward", 1f, 0f);
                            // Advances to the next mode and wraps after Icons back to
                            // Alphabetical.
                            librarySortMode++;
                            if (librarySortMode == SortModes._NUM) {
                                librarySortMode = SortModes.Alphabetical;
                            }
                            ForceRefresh();
                        } else if (hit.collider.gameObject.name == "Deck Sort Mode") {
                            Sounds.Play("Misc_Menu_Forward", 1f, 0f);
                            deckSortMode++;
                            if (deckSortMode == SortModes._NUM) {
                                deckSortMode = SortModes.Alphabetical;
                            }
                            ForceRefresh();
                        } else if (hit.collider.gameObject.name == "Map") {
                            Bounce.BounceThis(hit.collider.gameObject);

                            // Leaving needs at least 25 copies in the deck; below that, only a
                            // message is shown.
                            if (Count() >= 25) {
                                Sounds.Play("Misc_Menu_Back", 1f, 0f);
                                Leave();
                            } else {
                                _notification.Popup("Error_Need25");
                            }
                        } else if (hit.collider.gameObject == _deckIcon.gameObject) {
                            Sounds.Play("Misc_Menu_Forward", 1f, 0f);
                            // Cycles the deck icon through frames 0 to 15 and wraps back to 0.
                            if (_deckIcon.CurrentFrame == 15) {
                                _deckIcon.CurrentFrame = 0;
                            } else {
                                _deckIcon.CurrentFrame++;
                            }
                        }
                    }
                }
            }
        } else if (Input.GetMouseButton(0)) {
            // The knob follows the mouse's world y, then its local y is clamped to the -5..5 range
            // that Button reads.
            if (draggingButton != null) {
                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                var newPos = draggingButton.transform.position;
                newPos.y = ray.origin.y;
                draggingButton.transform.position = newPos;

                newPos = draggingButton.transform.localPosition;
                newPos.y = Mathf.Clamp(newPos.y, -5f, 5f);
                draggingButton.transform.localPosition = newPos;

                // Refreshing each frame while the knob is held gives continuous scrolling at a
                // speed set by how far it is pulled.
                Refresh();
            } else if (draggingCard) {
                SnapDragCard();
            }
        } else if (Input.GetMouseButtonUp(0)) {
            // Resetting the knob to y = 0 makes Button return 0.5, which stops the scrolling.
            if (draggingButton != null) {
                var newPos = draggingButton.transform.localPosition;
                newPos.y = 0f;
                draggingButton.transform.localPosition = newPos;

                draggingButton = null;
            } else if (draggingCard) {
                bool tapped = false;
                // A release counts as a tap only if it is both quick and close to where the card
                // was picked up, using the shared tap limits.
                if (Time.realtimeSinceStartup - dragStart < Variables.Input.TapTime) {
                    if ((dragStartPos - _dragCard.transform.localPosition).magnitude < Variables.Input.TapDistance) {
                        _fader.SetActive(true);
                        _moreInfoObject.SetActive(true);
                        lookingAtCard = true;
                        _dragCard.transform.localScale = new Vector3(_zoomCardScale, _zoomCardScale, 1f);
                        _dragCard.transform.localPosition = new Vector3(_zoomCardPosition.x, _zoomCardPosition.y,
                            _dragCard.transform.localPosition.z);
                        // The tap returns the copy, and the dragged card stays visible as the
                        // zoomed card.
                        ReturnCard();
                        tapped = true;
                    }
                }
                if (!tapped) {
                    var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit, 100f)) {
                        // Only the other panel's drop box is active, so any hit named "Drop Area"
                        // means the card is being moved to the other list.
                        if (hit.collider.gameObject.name == "Drop Area") {
                            if (draggingLibraryCard) {
                                // Same checks as InstantTransfer, except the library copy was
                                // already taken at pick-up, so a failed drop returns it.
                                CardData.CardObj card = _cardData.cards[_dragCard.cardID];
                                int max = MaxCopies(card.rarity);

                                bool valid = true;

                                if (card.rarity == CardData.CardRarity.legendary && CountRarity(deck, card.rarity) >= max) {
                                    _notification.Popup("Error_SingleLegendary");
                                    valid = false;
                                }

                                if (Count() >= 40) {
                                    _notification.Popup("Error_DeckFull");
                                    valid = false;
                                }

                                if (!Contains(deck, _dragCard.cardID) && valid) {
                                    Sounds.Play("Misc_Deck_Editor_Drop_Card", 1f, 0f);

                                    deck.Add(new Library.Entry(_dragCard.cardID, 1));
                                    _deck.transform.localScale = new Vector3(1.15f, 1.15f, 1f);
                                } else {
                                    var deckEntry = Get(deck, _dragCard.cardID);
                                    if (valid && deckEntry.Amount < max) {
                                        Sounds.Play("Misc_Deck_Editor_Drop_Card", 1f, 0f);
                                        deckEntry.Amount++;
                                        _deck.transform.localScale = new Vector3(1.15f, 1.15f, 1f);
                                    } else {
                                        if (valid && deckEntry.Amount >= max) {
                                            _notification.Popup("Error_NoMoreCopies");
                                        }
                                        Sounds.Play("Gameplay_Card_Drawing", 1f, 0f);
                                        ReturnCard();
                                    }
                                }
                            } else {
                                // The deck copy was already removed at pick-up, so only the
                                // library amount is raised.
                                Sounds.Play("Misc_Deck_Editor_Drop_Card", 1f, 0f);
                                Get(library, _dragCard.cardID).Amount++;
                                _library.transform.localScale = new Vector3(1.15f, 1.15f, 1f);
                            }
                        } else {
                            // A release over anything other than a drop area puts the card back
                            // where it came from.
                            Sounds.Play("Gameplay_Card_Drawing", 1f, 0f);
                            ReturnCard();
                        }
                    } else {
                        Sounds.Play("Gameplay_Card_Drawing", 1f, 0f);
                        ReturnCard();
                    }

                    // Hidden only after a drag; after a tap, it stays visible as the zoomed card.
                    _dragCard.gameObject.SetActive(false);
                }

                // Closes both drop boxes and ends the drag on every release path, tapped or not.
                _deckDropBox.SetActive(false);
                _libraryDropBox.SetActive(false);

                draggingCard = false;

                // In Duplicates mode, the forced redraw keeps the library in its current order.
                if (librarySortMode != SortModes.Duplicates) {
                    ForceRefresh();
                }

                if (librarySortMode == SortModes.Duplicates) {
                    ForceRefreshDeck();
                }
            } else {
                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                if (Physics.Raycast (ray, out hit, 100f)) {
                    // The arrow buttons move one row; their parent name tells the library slider
                    // from the deck slider.
                    if (hit.collider.gameObject.name == "Up") {
                        if (hit.collider.transform.parent.gameObject.name == "Library Slider") {
                            currentLibraryStep--;
                        } else {
                            currentDeckStep--;
                        }
                        Refresh();
                    } else if (hit.collider.gameObject.name == "Down") {
                        if (hit.collider.transform.parent.gameObject.name == "Library Slider") {
                            currentLibraryStep++;
                        } else {
                            currentDeckStep++;
                        }
                        Refresh();
                    }
                }
            }
        } else if (Input.GetMouseButtonUp(1)) {
            // Right-clicking a card scrolls the other panel to the same ID, if it is there, and
            // plays a short effect on its slot.
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 100f)) {
                if (hit.collider.gameObject.name.Contains("Card ")) {
                    var card = hit.collider.gameObject.GetComponent<Card>();
                    var collection = library;
                    var collectionCards = libraryCards;

                    // A card clicked in the library is looked up in the deck, and any other card
                    // is looked up in the library.
                    if (hit.collider.transform.parent.gameObject.name == "Library") {
                        collection = deck;
                        collectionCards = deckCards;
                    }

                    for (int i = 0; i < collection.Count; ++i) {
                        if (collection[i].ID == card.cardID) {
                            // Places the match in the middle row: index 10 is in row 3, so the
                            // step is 2, showing rows 2 to 4; for the first row, -1 is clamped to
                            // 0 in _Refresh.
                            int step = i / 3 - 1;

                            if (collection == library) {
                                currentLibraryStep = step;
                            } else {
                                currentDeckStep = step;
                            }
                            Refresh();

                            foreach (var slot in collectionCards) {
                                if (card.cardID == slot.cardID) {
                                    // The effect is spawned at the slot that now shows the ID and
                                    // destroyed after 0.5 seconds.
                                    var fx = GameObject.Instantiate(slot.placeFx, slot.transform.position, Quaternion.identity) as ParticleSystem;
                                    GameObject.Destroy(fx.gameObject, 0.5f);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
        } else if (Input.GetAxis("Mouse ScrollWheel") > 0f) {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Only colliders on layer 8 are tested, so the scroll area is found even when other
            // colliders lie in front of it.
            if (Physics.Raycast(ray, out hit, 100f, 1 << 8)) {
                if (hit.collider.gameObject.name == "Scroll Area") {
                    if (hit.collider.transform.parent.gameObject.name == "Library") {
                        // Wheel up moves the panel back by one row; the clamp in _Refresh stops it
                        // at row 0.
                        currentLibraryStep--;
                        Refresh();
                    } else {
                        currentDeckStep--;
                        Refresh();
                    }
                }
            }
        } else if (Input.GetAxis("Mouse ScrollWheel") < 0f) {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 100f, 1 << 8)) {
                if (hit.collider.gameObject.name == "Scroll Area") {
                    if (hit.collider.transform.parent.gameObject.name == "Library") {
                        currentLibraryStep++;
                        Refresh();
                    } else {
                        currentDeckStep++;
                        Refresh();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts the draft match with the built deck. The values a story battle left behind are
    /// cleared, so the draft plays no win or lose conversation, pays no story prize, counts its
    /// rounds from 0 and ends back on this screen with a new pool.
    /// </summary>
    protected virtual void Leave() {
        Save();
        GameUpdate.BattleID = "DraftBattle";
        GameUpdate.Draft = true;
        GameUpdate.WinConversation = GameUpdate.LoseConversation = null;
        GameUpdate.P1Rounds = GameUpdate.P2Rounds = 0;
        BoosterController.Booster = null;
        BoosterController.Bid = 0;
        // Records the current scene name for later use by DeckSelectController.
        DeckSelectController.LocationScene = Application.loadedLevelName;
        StartCoroutine(Transfer("Match"));
    }

    /// <summary>
    /// Pauses input, waits one frame at a time until the fade-out callback fires, then loads the
    /// named scene.
    /// </summary>
    protected IEnumerator Transfer(string location) {
        pause = true;
        bool isFading = true;
        Camera.main.GetComponent<CameraFader>().FadeOut(() => { isFading = false; });
        while (isFading) {
            yield return null;
        }

        Services.LoadLevel(location);
    }
}
