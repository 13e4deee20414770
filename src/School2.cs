/// <summary>
/// Builds the second school area. Before the skate park unlocks, the hip skater stands in slot 0
/// and the small boss in slot 1, with a battle until the school legend reaches 100. After the
/// unlock, the small boss moves to slot 0 and offers a rematch only at final stage 6. One story
/// conversation may play, and the back arrow returns to School.
/// </summary>
public class School2 : Room
{
    protected override void OnEnter(string previousScene)
    {
        if(Quest["UnlockSkatePark"] == 0)
        {
            Character(0, new Icon(ECharacter.HipSkater, EAction.Talk, () => { Converse("HipSkaterIdle"); }));

            if(Quest["LegendarySchool"] != 100)
            {
                Character(1, new Icon(ECharacter.SmallBoss, EAction.Talk, () => { Converse("SmallBossIdle"); }, EAction.Battle, () => { Converse("SmallBossBattle"); }));
            }
            else
            {
                Character(1, new Icon(ECharacter.SmallBoss, EAction.Talk, () => { Converse("SmallBossIdle"); }));
            }
        }
        else
        {
            if(Quest["Final"] == 6)
            {
                Character(0, new Icon(ECharacter.SmallBoss, EAction.Talk, () => { Converse("SmallBossIdle"); }, EAction.Battle, () => { Converse("SmallBossRematch"); }));
            }
            else
            {
                Character(0, new Icon(ECharacter.SmallBoss, EAction.Talk, () => { Converse("SmallBossIdle"); }));
            }

            Character(1, null);
        }

        Character(2, null);
        Character(3, null);

        Arrows(null, Recede, false, false);

        // School legend 3 plays the next legend conversation and 5 plays the win follow-up.
        // Otherwise the rematch intro plays when the rematch intro value is 100 and the small boss
        // rematch flag is still 0.
        if(Quest["LegendarySchool"] == 3)
        {
            Converse("LegendarySchool2");
        }
        else if(Quest["LegendarySchool"] == 5)
        {
            Converse("SmallBossWin2");
        }
        else if(Quest["RematchIntro"] == 100 && Quest["SmallBossRematch"] == 0)
        {
            Converse("SmallBossRematchIntro");
        }
    }

    public void Recede()
    {
        Transfer("School");
    }
}
