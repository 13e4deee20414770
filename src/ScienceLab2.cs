/// <summary>
/// Places the Cybermaster in slot 0, clears the other slots and gives a back arrow to ScienceLab.
/// Dialogue is chosen by the lab stage and the rematch flags.
/// </summary>
public class ScienceLab2 : Room
{
	private void Recede()
	{
		base.Transfer("ScienceLab");
	}

	protected override void OnEnter(string previousScene)
	{
		// A battle is offered through stage 6; after that only Final stage 6 brings back a
		// rematch.
		if (Room.Quest["LegendaryScienceLab"] <= 6)
		{
			this.Character(0, new Room.Icon(ECharacter.Cybermaster, EAction.Talk, delegate
			{
				this.Converse("CybermasterIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("CybermasterBattle");
			}, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["Final"] == 6)
		{
			this.Character(0, new Room.Icon(ECharacter.Cybermaster, EAction.Talk, delegate
			{
				this.Converse("CybermasterIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("CybermasterRematch");
			}, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(0, new Room.Icon(ECharacter.Cybermaster, EAction.Talk, delegate
			{
				this.Converse("CybermasterIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		this.Character(1, null);
		this.Character(2, null);
		this.Character(3, null);
		this.Arrows(null, new Room.ActionCallback(this.Recede), false, false);
		if (Room.Quest["LegendaryScienceLab"] == 5)
		{
			this.Converse("LegendaryScienceLab2");
		}
		// Stage 7 plays the win follow-up. Otherwise the rematch intro plays while
		// CybermasterRematch is still 0.
		if (Room.Quest["LegendaryScienceLab"] == 7)
		{
			this.Converse("CybermasterWin2");
		}
		else if (Room.Quest["RematchIntro"] == 100 && Room.Quest["CybermasterRematch"] == 0)
		{
			this.Converse("CybermasterRematchIntro");
		}
	}
}
