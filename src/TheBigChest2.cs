/// <summary>
/// The Card King and the Mysterious Lady change their offered battle with the Final stage, and the
/// second arrow callback returns to TheBigChest.
/// </summary>
public class TheBigChest2 : Room
{
	private void Recede()
	{
		base.Transfer("TheBigChest");
	}

	protected override void OnEnter(string previousScene)
	{
		if (Room.Quest["Final"] <= 4)
		{
			this.Character(0, new Room.Icon(ECharacter.TheCardKing, EAction.Talk, delegate
			{
				this.Converse("TheCardKingIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("TheCardKingBattle");
			}, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["Final"] == 6)
		{
			this.Character(0, new Room.Icon(ECharacter.TheCardKing, EAction.Talk, delegate
			{
				this.Converse("TheCardKingIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("TheCardKingRematch");
			}, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(0, new Room.Icon(ECharacter.TheCardKing, EAction.Talk, delegate
			{
				this.Converse("TheCardKingIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		// Trace for Final 5: the Card King is talk-only and the Lady offers her battle. At Final 6
		// the King offers the rematch and the Lady's slot is cleared.
		if (Room.Quest["Final"] <= 4)
		{
			this.Character(1, new Room.Icon(ECharacter.MysteriousLady, EAction.Talk, delegate
			{
				this.Converse("MysteriousLadyIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["Final"] == 5)
		{
			this.Character(1, new Room.Icon(ECharacter.MysteriousLady, EAction.Talk, delegate
			{
				this.Converse("MysteriousLadyIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("MysteriousLadyBattle");
			}, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["Final"] >= 6)
		{
			this.Character(1, null);
		}
		this.Character(2, null);
		this.Character(3, null);
		this.Arrows(null, new Room.ActionCallback(this.Recede), false, false);
		// Final 3 plays Final2. Otherwise the rematch intro plays while TheCardKingRematch is
		// still 0.
		if (Room.Quest["Final"] == 3)
		{
			this.Converse("Final2");
		}
		else if (Room.Quest["RematchIntro"] == 100 && Room.Quest["TheCardKingRematch"] == 0)
		{
			this.Converse("TheCardKingRematchIntro");
		}
	}
}
