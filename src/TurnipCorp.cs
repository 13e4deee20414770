/// <summary>
/// Sets up the intern's recycle shop and the SuitedTurnip and BusinessCasualMan slots from the
/// HunkBump and TurnipCorp legendary stages. It opens the arrow to TurnipCorp2 once that room is
/// unlocked, and keeps the map's Visited flag cleared while the TurnipCorp quest runs.
/// </summary>
public class TurnipCorp : Room
{
	protected override void OnEnter(string previousScene)
	{
		this.Character(0, new Room.Icon(ECharacter.Intern, EAction.Talk, delegate
		{
			this.Converse("InternIdle");
		}, EAction.Recycle, delegate
		{
			this.Converse("InternRecycleShop");
		}, Room.Icon.EHighlight.None));
		// LegendaryHunkBump is checked first, so at stages up to 3 it decides the SuitedTurnip
		// whatever the TurnipCorp stage is. Only from HunkBump 4 does LegendaryTurnipCorp take
		// over.
		if (Room.Quest["LegendaryHunkBump"] <= 2)
		{
			this.Character(1, new Room.Icon(ECharacter.SuitedTurnip, EAction.Talk, delegate
			{
				this.Converse("SuitedTurnipIntro");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["LegendaryHunkBump"] == 3)
		{
			this.Character(1, new Room.Icon(ECharacter.SuitedTurnip, EAction.Talk, delegate
			{
				this.Converse("SuitedTurnipIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("SuitedTurnipBattle");
			}, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["LegendaryTurnipCorp"] == 0)
		{
			this.Character(1, new Room.Icon(ECharacter.SuitedTurnip, EAction.Talk, delegate
			{
				this.Converse("SuitedTurnipIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["LegendaryTurnipCorp"] == 1)
		{
			this.Character(1, new Room.Icon(ECharacter.SuitedTurnip, EAction.Talk, delegate
			{
				this.Converse("LegendaryTurnipCorp1");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["LegendaryTurnipCorp"] == 2)
		{
			this.Character(1, new Room.Icon(ECharacter.SuitedTurnip, EAction.Talk, delegate
			{
				this.Converse("SuitedTurnipIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("SuitedTurnipBattle2");
			}, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(1, new Room.Icon(ECharacter.SuitedTurnip, EAction.Talk, delegate
			{
				this.Converse("SuitedTurnipIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		// BusinessCasualMan is absent before stage 2, talk-only at stage 2, and offers the booster
		// battle from stage 3.
		if (Room.Quest["LegendaryTurnipCorp"] == 2)
		{
			this.Character(2, new Room.Icon(ECharacter.BusinessCasualMan, EAction.Talk, delegate
			{
				this.Converse("BusinessCasualManIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["LegendaryTurnipCorp"] >= 3)
		{
			this.Character(2, new Room.Icon(ECharacter.BusinessCasualMan, EAction.Talk, delegate
			{
				this.Converse("BusinessCasualManIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("BusinessCasualManBoosterBattle");
			}, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(2, null);
		}
		this.Character(3, null);
		if (Room.Quest["UnlockTurnipCorp2"] == 100)
		{
			this.Arrows(new Room.ActionCallback(this.Proceed), null, false, false);
		}
		else
		{
			this.Arrows(null, null, false, false);
		}
		if (Room.Quest["LegendaryHunkBump"] == 1)
		{
			this.Converse("LegendaryHunkBump1");
		}
		else if (!(Room.Quest["IntermissionDarkAlley"] == 100 && Room.Quest["LegendaryTurnipCorp"] == 0))
		{
			if (Room.Quest["FirstResetRecycle"] == 1)
			{
				this.Converse("FirstResetRecycle");
			}
		}
		// The flag is only cleared here, never set to 100, so the map keeps animating this
		// location during stages 1 to 99.
		if (Room.Quest["LegendaryTurnipCorp"] > 0 && Room.Quest["LegendaryTurnipCorp"] < 100)
		{
			Room.Quest["VisitedTurnipCorp"] = 0;
		}
	}
	public void Proceed()
	{
		base.Transfer("TurnipCorp2");
	}
}
