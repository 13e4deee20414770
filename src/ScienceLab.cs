/// <summary>
/// Fills the lab's character slots from the LegendaryScienceLab stage, so each character's second
/// action (battle, alchemy shop or none) changes as the stage rises. It then starts any pending
/// conversation and opens the arrow to ScienceLab2 once that room is unlocked.
/// </summary>
public class ScienceLab : Room
{
	protected override void OnEnter(string previousScene)
	{
		// Up to stage 2 the Salaryman can be battled; from stage 3 on his second action opens the
		// combine shop instead.
		if (Room.Quest["LegendaryScienceLab"] <= 2)
		{
			this.Character(0, new Room.Icon(ECharacter.Salaryman, EAction.Talk, delegate
			{
				this.Converse("SalarymanIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("SalarymanBattle");
			}, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(0, new Room.Icon(ECharacter.Salaryman, EAction.Talk, delegate
			{
				this.Converse("SalarymanIdle");
			}, EAction.Alchemy, delegate
			{
				this.Converse("SalarymanCombineShop");
			}, Room.Icon.EHighlight.None));
		}
		if (Room.Quest["LegendaryScienceLab"] == 3)
		{
			this.Character(1, new Room.Icon(ECharacter.FailedExperiment, EAction.Talk, delegate
			{
				this.Converse("FailedExperimentIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("FailedExperimentBattle");
			}, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["LegendaryScienceLab"] >= 4)
		{
			this.Character(1, new Room.Icon(ECharacter.FailedExperiment, EAction.Talk, delegate
			{
				this.Converse("FailedExperimentIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		// Stage 3 brings in the Scientist as talk-only, stage 4 opens his battle, and from stage 5
		// he is talk-only again.
		if (Room.Quest["LegendaryScienceLab"] == 3)
		{
			this.Character(2, new Room.Icon(ECharacter.Scientist, EAction.Talk, delegate
			{
				this.Converse("ScientistIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["LegendaryScienceLab"] == 4)
		{
			this.Character(2, new Room.Icon(ECharacter.Scientist, EAction.Talk, delegate
			{
				this.Converse("ScientistIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("ScientistBattle");
			}, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["LegendaryScienceLab"] >= 5)
		{
			this.Character(2, new Room.Icon(ECharacter.Scientist, EAction.Talk, delegate
			{
				this.Converse("ScientistIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		this.Character(3, null);
		this.Arrows(null, null, false, false);
		// The stage-1 conversation takes precedence; FirstResetAlchemy plays only when the stage
		// is not 1.
		if (Room.Quest["LegendaryScienceLab"] == 1)
		{
			this.Converse("LegendaryScienceLab1");
		}
		else if (Room.Quest["FirstResetAlchemy"] == 1)
		{
			this.Converse("FirstResetAlchemy");
		}
		// The first arrow callback leads to ScienceLab2 once UnlockScienceLab2 reaches 100.
		if (Room.Quest["UnlockScienceLab2"] == 100)
		{
			this.Arrows(new Room.ActionCallback(this.Proceed), null, false, false);
		}
		else
		{
			this.Arrows(null, null, false, false);
		}
	}
	public void Proceed()
	{
		base.Transfer("ScienceLab2");
	}
}
