using System.Collections;

/// <summary>
/// The alchemy button's talk: the shopkeeper's line only, as no shop screen exists.
/// </summary>
public class SalarymanCombineShop : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Salaryman_shop0", PlayerAction.Ok, "Salaryman");
		yield return null;
	}
}
