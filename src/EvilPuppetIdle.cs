using System.Collections;

/// <summary>
/// Idle talk for the Evil Puppet in HauntedHouse.
/// </summary>
public class EvilPuppetIdle : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("EvilPuppet_idle0", PlayerAction.Ok, "EvilPuppet");
		yield return null;
	}
}
