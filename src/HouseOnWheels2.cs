/// <summary>
/// Builds the inner house-on-wheels area from the same legendary progress value as the outer room.
/// It chooses who stands in the first two slots and whether they can be battled, then runs the
/// conversation checks. The back arrow returns to the outer room through Recede.
/// </summary>
public class HouseOnWheels2 : Room
{
    protected override void OnEnter(string previousScene)
    {
        // Up to 7, the kid is the battle and the fiery woman only talks. At 8 she moves to slot 0
        // as the battle. From 9 up she offers a rematch battle only when the final stage is 6.
        if (Quest["LegendaryHouseOnWheels"] <= 7)
        {
            Character(0, new Icon(ECharacter.TheKid, EAction.Talk, () => { Converse("TheKidIdle"); }, EAction.Battle, () => { Converse("TheKidBattle"); }));
            Character(1, new Icon(ECharacter.FieryWoman, EAction.Talk, () => { Converse("FieryWomanIdle"); }));
        }
        else if(Quest["LegendaryHouseOnWheels"] == 8)
        {
            Character(0, new Icon(ECharacter.FieryWoman, EAction.Talk, () => { Converse("FieryWomanIdle"); }, EAction.Battle, () => { Converse("FieryWomanBattle"); }));
            Character(1, null);
        }
        else
        {
            if(Quest["Final"] == 6)
            {
                Character(0, new Icon(ECharacter.FieryWoman, EAction.Talk, () => { Converse("FieryWomanIdle"); }, EAction.Battle, () => { Converse("FieryWomanRematch"); }));
            }
            else
            {
                Character(0, new Icon(ECharacter.FieryWoman, EAction.Talk, () => { Converse("FieryWomanIdle"); }));
            }

            Character(1, null);
        }

        Character(2, null);
        Character(3, null);

        Arrows(null, Recede, false, false);

        if(Quest["LegendaryHouseOnWheels"] == 6)
        {
            Converse("LegendaryHouseOnWheels3");
        }

        // Progress 9 plays the win follow-up first. The rematch intro plays only otherwise, once
        // the rematch intro value is 100 and her rematch flag is still 0.
        if(Quest["LegendaryHouseOnWheels"] == 9)
        {
            Converse("FieryWomanWin2");
        }
        else if(Quest["RematchIntro"] == 100 && Quest["FieryWomanRematch"] == 0)
        {
            Converse("FieryWomanRematchIntro");
        }
    }

    void Recede()
    {
        Transfer("HouseOnWheels");
    }
}
