/// <summary>
/// Plays two Salaryman lines, then sets Quest["FirstResetAlchemy"] to 100 once both have been
/// shown.
/// </summary>
public class FirstResetAlchemy : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("Salaryman_shopreset0", PlayerAction.Ok, "Salaryman");
        yield return null;
        Set("Salaryman_shopreset1", PlayerAction.Ok, "Salaryman");
        yield return null;
        Quest["FirstResetAlchemy"] = 100;
    }
}
