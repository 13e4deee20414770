/// <summary>
/// Stoneface can always be battled. The fox, delinquent and falconer change with LegendaryTheCave,
/// Final and CardGods. Independent checks can start up to two conversations on entry.
/// </summary>
public class TheCave : Room
{
	protected override void OnEnter(string previousScene)
	{
		this.Character(0, new Room.Icon(ECharacter.Stoneface, EAction.Talk, delegate
		{
			this.Converse("StonefaceIdle");
		}, EAction.Battle, delegate
		{
			this.Converse("StonefaceBattle");
		}, Room.Icon.EHighlight.None));
		// The fox can be battled only at legendary stages 1 and 2.
		if (Room.Quest["LegendaryTheCave"] == 1 || Room.Quest["LegendaryTheCave"] == 2)
		{
			this.Character(1, new Room.Icon(ECharacter.MagicalFox, EAction.Talk, delegate
			{
				this.Converse("MagicalFoxIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("MagicalFoxBattle");
			}, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(1, new Room.Icon(ECharacter.MagicalFox, EAction.Talk, delegate
			{
				this.Converse("MagicalFoxIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		// Stage 3 outranks the rematch, so the delinquent's normal battle is offered there even
		// when Final is 6. Final 6 at any other stage gives the rematch.
		if (Room.Quest["LegendaryTheCave"] == 3)
		{
			this.Character(2, new Room.Icon(ECharacter.Delinquent, EAction.Talk, delegate
			{
				this.Converse("DelinquentIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("DelinquentBattle");
			}, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["Final"] == 6)
		{
			this.Character(2, new Room.Icon(ECharacter.Delinquent, EAction.Talk, delegate
			{
				this.Converse("DelinquentIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("DelinquentRematch");
			}, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(2, new Room.Icon(ECharacter.Delinquent, EAction.Talk, delegate
			{
				this.Converse("DelinquentIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		// The falconer appears once CardGods is at least 1, but offers a battle only after
		// SmugFalconerIntro reaches 100.
		if (Room.Quest["CardGods"] >= 1 && Room.Quest["SmugFalconerIntro"] == 100)
		{
			this.Character(3, new Room.Icon(ECharacter.SmugFalconer, EAction.Talk, delegate
			{
				this.Converse("SmugFalconerIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("SmugFalconerBattle");
			}, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["CardGods"] >= 1)
		{
			this.Character(3, new Room.Icon(ECharacter.SmugFalconer, EAction.Talk, delegate
			{
				this.Converse("SmugFalconerIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(3, null);
		}
		this.Arrows(null, null, false, false);
		// These checks are independent. For example, stage 4 with CardGodSmugFalconer 1 starts
		// both DelinquentWin2 and SmugFalconerWin2.
		if (Room.Quest["LegendaryTheCave"] == 1)
		{
			this.Converse("LegendaryTheCave1");
		}
		if (Room.Quest["LegendaryTheCave"] == 4)
		{
			this.Converse("DelinquentWin2");
		}
		if (Room.Quest["CardGodSmugFalconer"] == 1)
		{
			this.Converse("SmugFalconerWin2");
		}
		else if (Room.Quest["RematchIntro"] == 100 && Room.Quest["DelinquentRematch"] == 0)
		{
			this.Converse("DelinquentRematchIntro");
		}
	}
}
