using System.Text;

using Steamworks;


/// <summary>
/// Deck builder for the player's own cards. The library is a copy of the player's Library, and the
/// deck is loaded from and saved to the slot file that ActiveDeck chooses. Rules, sorting,
/// scrolling and the icon choice are the draft editor's.
/// </summary>
public class DeckEditorController : DraftEditorController {
    /// <summary>
    /// Moves the saved deck's copies out of the library copy into the deck.
    /// </summary>
    protected override void Fill() {
        Load();
    }

    /// <summary>
    /// Writes the icon frame on line 0 and the card IDs on line 1, then goes back to the Deck
    /// Manager.
    /// </summary>
    protected override void Leave() {
        SteamExtensions.WriteAllBytes(FilePath, Encoding.UTF8.GetBytes(_deckIcon.CurrentFrame + "\n" + CardIDs()));
        StartCoroutine(Transfer("Deck Manager"));
    }
}
