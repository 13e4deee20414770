using System.Collections;

/// <summary>
/// The Veteran Miner's talk up to HouseOnWheels step 2. At step 2 it moves on to step 3, where he
/// offers his battle, and refreshes his slot as BearMine sets it at step 3.
/// </summary>
public class VeteranMinerIntro : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("VeteranMiner_intro0", PlayerAction.Ok, "VeteranMiner");
		yield return null;

		Set("VeteranMiner_intro1", PlayerAction.Ok, "VeteranMiner");
		yield return null;

		// Before step 2 the area's opening scene has not played yet, so nothing moves on.
		if (Quest["LegendaryHouseOnWheels"] == 2)
		{
			Quest["LegendaryHouseOnWheels"] = 3;
			Room.Current.Character(1, new Room.Icon(ECharacter.VeteranMiner, EAction.Talk, () => Room.Current.Converse("VeteranMinerIdle"), EAction.Battle, () => Room.Current.Converse("VeteranMinerBattle")));
			Save();
		}
	}
}
