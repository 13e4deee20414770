using System.Collections;

/// <summary>
/// Plays once at School after both School and TheCave are finished, when the Loafer has left his
/// slot here for the Mall.
/// </summary>
public class LoaferMoved : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Fishbun_loafermoved0", PlayerAction.Ok, "Fishbun");
		yield return null;

		Quest["LoaferMoved"] = 100;
		Save();
	}
}
