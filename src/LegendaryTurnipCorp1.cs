using System.Collections;

/// <summary>
/// The Suited Turnip's talk at TurnipCorp step 1 (set by GangLeaderWin). Step 2 offers his second
/// battle and brings in the Business Casual Man, so both slots are refreshed as TurnipCorp sets
/// them at step 2.
/// </summary>
public class LegendaryTurnipCorp1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("SuitedTurnip_turnipcorpa0", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		Set("SuitedTurnip_turnipcorpa1", PlayerAction.Ok, "SuitedTurnip");
		yield return null;

		Quest["LegendaryTurnipCorp"] = 2;
		Room.Current.Character(1, new Room.Icon(ECharacter.SuitedTurnip, EAction.Talk, () => Room.Current.Converse("SuitedTurnipIdle"), EAction.Battle, () => Room.Current.Converse("SuitedTurnipBattle2")));
		Room.Current.Character(2, new Room.Icon(ECharacter.BusinessCasualMan, EAction.Talk, () => Room.Current.Converse("BusinessCasualManIdle")));
		Save();
	}
}
