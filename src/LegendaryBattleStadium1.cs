using System.Collections;

/// <summary>
/// Plays on entering the BattleStadium at step 1 (set by GangLeaderWin) and starts the tournament
/// at step 3, the match against Green Crystal; the stadium reads no step 2. Green Crystal and the
/// Hip Skater now stand here, so their location flags take them out of the Mall and the SkatePark,
/// and both slots are refreshed as the stadium sets them at step 3.
/// </summary>
public class LegendaryBattleStadium1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("TheBiggestFan_battlestadiuma0", PlayerAction.Ok, "TheBiggestFan");
		yield return null;

		Set("TheBiggestFan_battlestadiuma1", PlayerAction.Ok, "TheBiggestFan");
		yield return null;

		Quest["LegendaryBattleStadium"] = 3;
		Quest["GreenCrystalLocation"] = 1;
		Quest["HipSkaterLocation"] = 1;
		Room.Current.Character(1, new Room.Icon(ECharacter.GreenCrystal, EAction.Talk, () => Room.Current.Converse("GreenCrystalIdle"), EAction.Battle, () => Room.Current.Converse("TheBiggestFanBattlec")));
		Room.Current.Character(2, new Room.Icon(ECharacter.HipSkater, EAction.Talk, () => Room.Current.Converse("HipSkaterIdle3")));
		Save();
	}
}
