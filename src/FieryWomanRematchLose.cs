/// <summary>
/// Shows one FieryWoman line and changes no quest state.
/// </summary>
public class FieryWomanRematchLose : Conversation {
    public override System.Collections.IEnumerator Proceed() {
        Set( "FieryWoman_rematchlose0", PlayerAction.Ok, "FieryWoman");
        yield return null;
    }
}
