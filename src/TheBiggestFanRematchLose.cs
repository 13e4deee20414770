/// <summary>
/// Shows one TheBiggestFan line and changes no quest state.
/// </summary>
public class TheBiggestFanRematchLose : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "TheBiggestFan_rematchlose0", PlayerAction.Ok, "TheBiggestFan");
        yield return null;
    }
}
