/// <summary>
/// Builds the house-on-wheels room from the legendary progress value and two flags. The bearded
/// stranger can be battled while progress is 5 or lower. The cool chick offers a battle only after
/// her intro flag reaches 100. A forward arrow to the second area appears once that area is
/// unlocked, and progress 4 also plays the next legendary conversation.
/// </summary>
public class HouseOnWheels : Room
{
    protected override void OnEnter(string previousScene)
    {
        // Once progress passes 5, the stranger keeps talk only and his battle is no longer
        // offered.
        if(Quest["LegendaryHouseOnWheels"] <= 5)
        {
            Character(0, new Icon(ECharacter.BeardedStranger, EAction.Talk, () => { Converse("BeardedStrangerIdle"); }, EAction.Battle, () => { Converse("BeardedStrangerBattle"); }));
        }
        else
        {
            Character(0, new Icon(ECharacter.BeardedStranger, EAction.Talk, () => { Converse("BeardedStrangerIdle"); }));
        }
        
        if(Quest["CoolChickIntro"] == 100)
        {
            Character(1, new Icon(ECharacter.CoolChick, EAction.Talk, () => { Converse("CoolChickIdle"); }, EAction.Battle, () => { Converse("CoolChickBattle"); }));
        }
        else
        {
            Character(1, new Icon(ECharacter.CoolChick, EAction.Talk, () => { Converse("CoolChickIntro"); }));
        }

        Character(2, null);
        Character(3, null);

        // Forward only, through Proceed; neither case wires a back action.
        if(Quest["UnlockHouseOnWheels2"] == 100)
        {
            Arrows(() => { Proceed(); }, null, false, false);
        }
        else
        {
            Arrows(null, null, false, false);
        }

        if(Quest["LegendaryHouseOnWheels"] == 4)
        {
            Converse("LegendaryHouseOnWheels2");
        }
    }

    public void Proceed()
    {
        Transfer("HouseOnWheels2");
    }
}
