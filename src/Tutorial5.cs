using System.Collections;

/// <summary>
/// Last tutorial scene, at School on Tutorial 3. The map has been used to get here, so its
/// attention pulse stops; the Deck Manager keeps pulsing. It also opens TheCave, whose story
/// runs beside School's.
/// </summary>
public class Tutorial5 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("Fishbun_tutoriale0", PlayerAction.Ok, "Fishbun");
		yield return null;

		Set("Fishbun_tutoriale1", PlayerAction.Ok, "Fishbun");
		yield return null;

		Set("Fishbun_tutoriale2", PlayerAction.Ok, "Fishbun");
		yield return null;

		Quest["Tutorial"] = 4;
		Quest["TutorialMapWobble"] = 100;
		Quest["UnlockTheCave"] = 100;
		Quest["LegendaryTheCave"] = 1;
		Save();
	}
}
