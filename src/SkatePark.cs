/// <summary>
/// Arranges the skaters by HipSkaterLocation and RudeSkaterLocation, then keeps VisitedSkatePark in
/// step with the intermission flags. It starts the dark alley intermission once both legendary
/// quests are done.
/// </summary>
public class SkatePark : Room
{
	protected override void OnEnter(string previousScene)
	{
		this.Character(0, new Room.Icon(ECharacter.TallSkater, EAction.Talk, delegate
		{
			this.Converse("TallSkaterIdle");
		}, EAction.Battle, delegate
		{
			this.Converse("TallSkaterBattle");
		}, Room.Icon.EHighlight.None));
		if (Room.Quest["HipSkaterLocation"] == 0)
		{
			this.Character(1, new Room.Icon(ECharacter.HipSkater, EAction.Talk, delegate
			{
				this.Converse("HipSkaterIdle2");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
			if (Room.Quest["RudeSkaterLocation"] == 1)
			{
				this.Character(2, null);
			}
			else
			{
				this.Character(2, new Room.Icon(ECharacter.RudeSkater, EAction.Talk, delegate
				{
					this.Converse("RudeSkaterIdle");
				}, EAction.Null, null, Room.Icon.EHighlight.None));
			}
			// Slot 3 holds LittleDude while IntermissionSkatePark is at most 2, then
			// MysteriousSkater until both legendary quests reach 100, then nothing.
			if (Room.Quest["IntermissionSkatePark"] <= 2)
			{
				this.Character(3, new Room.Icon(ECharacter.LittleDude, EAction.Talk, delegate
				{
					this.Converse("LittleDudeSkateParkIdle");
				}, EAction.Battle, delegate
				{
					this.Converse("LittleDudeSkateParkBattle");
				}, Room.Icon.EHighlight.None));
			}
			else if (Room.Quest["LegendaryHouseOnWheels"] < 100 && Room.Quest["LegendaryScienceLab"] < 100)
			{
				this.Character(3, new Room.Icon(ECharacter.MysteriousSkater, EAction.Talk, delegate
				{
					this.Converse("MysteriousSkaterIdle");
				}, EAction.Null, null, Room.Icon.EHighlight.None));
			}
			else
			{
				this.Character(3, null);
			}
		}
		else if (Room.Quest["HipSkaterLocation"] == 1)
		{
			// At location 1 the RudeSkater moves up to slot 1.
			if (Room.Quest["RudeSkaterLocation"] == 1)
			{
				this.Character(1, null);
			}
			else
			{
				this.Character(1, new Room.Icon(ECharacter.RudeSkater, EAction.Talk, delegate
				{
					this.Converse("RudeSkaterIdle");
				}, EAction.Null, null, Room.Icon.EHighlight.None));
			}
			this.Character(2, null);
			this.Character(3, null);
		}
		this.Arrows(null, null, false, false);
		if (Room.Quest["IntermissionSkatePark"] == 1)
		{
			this.Converse("IntermissionSkatePark2");
		}
		// The room is marked visited first, then reset to 0 while either intermission is under
		// way, so MapController keeps this location's icon animated. For example,
		// IntermissionSkatePark 2 leaves the flag at 0.
		Room.Quest["VisitedSkatePark"] = 100;
		if (Room.Quest["IntermissionSkatePark"] > 0 && Room.Quest["IntermissionSkatePark"] < 100)
		{
			Room.Quest["VisitedSkatePark"] = 0;
		}
		if (Room.Quest["IntermissionDarkAlley"] == 1)
		{
			Room.Quest["VisitedSkatePark"] = 0;
		}
		// This runs after the DarkAlley check above, so it sets Visited to 0 itself. Moving
		// IntermissionDarkAlley to 1 keeps it from starting twice.
		if (Room.Quest["LegendaryHouseOnWheels"] == 100 && Room.Quest["LegendaryScienceLab"] == 100 && Room.Quest["IntermissionDarkAlley"] == 0)
		{
			this.Converse("IntermissionDarkAlley1");
			Room.Quest["IntermissionDarkAlley"] = 1;
			Room.Quest["VisitedSkatePark"] = 0;
		}
	}
}
