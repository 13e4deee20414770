/// <summary>
/// Shows one EerieTycoon line and changes no quest state.
/// </summary>
public class EerieTycoonRematchLose : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "EerieTycoon_rematchlose0", PlayerAction.Ok, "EerieTycoon");
        yield return null;
    }
}
