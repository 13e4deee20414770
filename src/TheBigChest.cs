/// <summary>
/// Sets the dealer, guard and rock enthusiast slots from the Final stage and intro flags, and opens
/// the arrow to TheBigChest2 once it is unlocked. It then plays the Final or intro dialogue.
/// </summary>
public class TheBigChest : Room
{
	protected override void OnEnter(string previousScene)
	{
		this.Character(0, new Room.Icon(ECharacter.ImpatientDealer, EAction.Talk, delegate
		{
			this.Converse("ImpatientDealerIdle");
		}, EAction.Battle, delegate
		{
			this.Converse("ImpatientDealerBattle");
		}, Room.Icon.EHighlight.None));
		// Final 1 sends the guard to his Final dialogue; only Final 2 offers a battle with him.
		if (Room.Quest["Final"] == 1)
		{
			this.Character(1, new Room.Icon(ECharacter.SecurityGuard, EAction.Talk, delegate
			{
				this.Converse("SecurityGuardFinal");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else if (Room.Quest["Final"] == 2)
		{
			this.Character(1, new Room.Icon(ECharacter.SecurityGuard, EAction.Talk, delegate
			{
				this.Converse("SecurityGuardIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("SecurityGuardBattle");
			}, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(1, new Room.Icon(ECharacter.SecurityGuard, EAction.Talk, delegate
			{
				this.Converse("SecurityGuardIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		// The rock enthusiast's battle is offered once RockEnthusiastIntro is nonzero.
		if (Room.Quest["RockEnthusiastIntro"] == 0)
		{
			this.Character(2, new Room.Icon(ECharacter.RockEnthusiast, EAction.Talk, delegate
			{
				this.Converse("RockEnthusiastIdle");
			}, EAction.Null, null, Room.Icon.EHighlight.None));
		}
		else
		{
			this.Character(2, new Room.Icon(ECharacter.RockEnthusiast, EAction.Talk, delegate
			{
				this.Converse("RockEnthusiastIdle");
			}, EAction.Battle, delegate
			{
				this.Converse("RockEnthusiastBattle");
			}, Room.Icon.EHighlight.None));
		}
		this.Character(3, null);
		if (Room.Quest["UnlockTheBigChest2"] == 100)
		{
			this.Arrows(new Room.ActionCallback(this.Proceed), null, false, false);
		}
		else
		{
			this.Arrows(null, null, false, false);
		}
		if (Room.Quest["Final"] == 1)
		{
			this.Converse("Final1");
		}
		else if (Room.Quest["ImpatientDealerIntro"] == 0 && Room.Quest["Final"] == 0)
		{
			this.Converse("ImpatientDealerIntro");
		}
		// While Final is between 1 and 99 the Visited flag is left unchanged here, so the map
		// icon's frame still follows the flag's earlier value.
		if (Room.Quest["Final"] == 0 || Room.Quest["Final"] == 100)
		{
			Room.Quest["VisitedTheBigChest"] = 100;
		}
	}
	public void Proceed()
	{
		base.Transfer("TheBigChest2");
	}
}
