/// <summary>
/// LegendaryTurnipCorp decides who stands in slots 0 and 1 and which of them can be battled. The
/// second arrow callback returns to TurnipCorp.
/// </summary>
public class TurnipCorp2 : Room
{
	private void Recede()
	{
		base.Transfer("TurnipCorp");
	}

	protected override void OnEnter(string previousScene)
	{
		// Up to stage 4 the RudeSkater is the opponent, and at stage 5 the EerieTycoon's battle
		// opens. From stage 6 the Tycoon moves to slot 0, slot 1 is cleared, and he offers a
		// rematch only at Final 6.
		if (Room.Quest["LegendaryTurnipCorp"] <= 4)
		{
			this.Character(0, new Room.Icon(ECharacter.RudeSkater, EAction.Talk, delegate
			{
				this.Converse("RudeSkaterIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("RudeSkaterBattle");
			}, Room.Icon.EHighlight.None));
			this.Character(1, new Room.Icon(ECharacter.EerieTycoon, EAction.Talk, delegate
			{
				this.Converse("EerieTycoonIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["LegendaryTurnipCorp"] == 5)
		{
			this.Character(0, new Room.Icon(ECharacter.RudeSkater, EAction.Talk, delegate
			{
				this.Converse("RudeSkaterIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
			this.Character(1, new Room.Icon(ECharacter.EerieTycoon, EAction.Talk, delegate
			{
				this.Converse("EerieTycoonIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("EerieTycoonBattle");
			}, Room.Icon.EHighlight.None));
		}
		else
		{
			if (Room.Quest["Final"] == 6)
			{
				this.Character(0, new Room.Icon(ECharacter.EerieTycoon, EAction.Talk, delegate
				{
					this.Converse("EerieTycoonIdle");
				}, EAction.Battle, delegate
				{
					this.Converse("EerieTycoonRematch");
				}, Room.Icon.EHighlight.None));
			}
			else
			{
				this.Character(0, new Room.Icon(ECharacter.EerieTycoon, EAction.Talk, delegate
				{
					this.Converse("EerieTycoonIdle");
				}, EAction.Null, null, Room.Icon.EHighlight.None));
			}
			this.Character(1, null);
		}
		this.Character(2, null);
		this.Character(3, null);
		this.Arrows(null, new Room.ActionCallback(this.Recede), false, false);
		// The stage 3 and stage 6 dialogues come first. The rematch intro plays only at other
		// stages, while EerieTycoonRematch is 0.
		if (Room.Quest["LegendaryTurnipCorp"] == 3)
		{
			this.Converse("LegendaryTurnipCorp2");
		}
		else if (Room.Quest["LegendaryTurnipCorp"] == 6)
		{
			this.Converse("EerieTycoonWin2");
		}
		else if (Room.Quest["RematchIntro"] == 100 && Room.Quest["EerieTycoonRematch"] == 0)
		{
			this.Converse("EerieTycoonRematchIntro");
		}
	}
}
