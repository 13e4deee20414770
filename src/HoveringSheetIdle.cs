using System.Collections;

/// <summary>
/// Idle talk for the Hovering Sheet in HauntedHouse.
/// </summary>
public class HoveringSheetIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("HoveringSheet_idle0", PlayerAction.Ok, "HoveringSheet");
		yield return null;
	}
}
