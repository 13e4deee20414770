/// <summary>
/// Builds the mall on entry. The clerk goes from an intro talk to shop actions, and the loafer
/// arrives once both the school and cave legends are 100, taking slot 1 or 2 depending on the green
/// crystal's location. Slot 3 holds the little dude, or later the bookworm. The mall then marks the
/// clerk and crystal help entries once and plays at most one intermission or extra conversation.
/// The goto End jumps past the remaining extra checks, so only one extra starts per entry, before
/// the bookworm follow-up and the visited update.
/// </summary>
public class Mall : Room
{
    protected override void OnEnter(string previousScene)
    {
        // Clerk

        if(Quest["ClerkIntro"] == 0)
        {
            Character(0, new Icon(ECharacter.Clerk, EAction.Talk, () => { Converse("ClerkIntro"); }));
        }
        else
        {
            Character(0, new Icon(ECharacter.Clerk, EAction.Buy, () => { Converse("ClerkCardShop"); }, EAction.Board, () => { Converse("ClerkBoardShop"); }));
        }

        // Green Crystal

        if(Quest["GreenCrystalLocation"] == 0)
        {
            Character(1, new Icon(ECharacter.GreenCrystal, EAction.Talk, () => { Converse("GreenCrystalIdle"); }));

            if(Quest["LegendarySchool"] == 100 && Quest["LegendaryTheCave"] == 100)
            {
                Character(2, new Icon(ECharacter.Loafer, EAction.Talk, () => { Converse("LoaferIdle"); }, EAction.Battle, () => { Converse("LoaferBattle"); }));
            }
            else
            {
                Character(2, null);
            }
        }
        else if(Quest["GreenCrystalLocation"] == 1)
        {
            if (Quest["LegendarySchool"] == 100 && Quest["LegendaryTheCave"] == 100)
            {
                Character(1, new Icon(ECharacter.Loafer, EAction.Talk, () => { Converse("LoaferIdle"); }, EAction.Battle, () => { Converse("LoaferBattle"); }));
            }
            else
            {
                Character(1, null);
            }
        }

        // Little Dude/Bookworm

        if(Quest["LegendarySchool"] == 100 && Quest["LegendaryTheCave"] == 100 && Quest["IntermissionMall"] <= 1)
        {
            Character(3, new Icon(ECharacter.LittleDude, EAction.Talk, () => { Converse("LittleDudeIdle"); }, EAction.Battle, () => { Converse("LittleDudeBattle"); }));
        }
        else if (Quest["CardGods"] >= 1 && Quest["BookwormIntro"] == 100)
        {
            Character(3, new Icon(ECharacter.Bookworm, EAction.Talk, () => { Converse("BookwormIdle"); }, EAction.Battle, () => { Converse("BookwormBattle"); }));
        }
        else if(Quest["CardGods"] >= 1)
        {
            Character(3, new Icon(ECharacter.Bookworm, EAction.Talk, () => { Converse("BookwormIdle"); }));
        }
        else
        {
            Character(3, null);
        }

        Arrows(null, null, false, false);

        // The help entries are marked only on the first entry; setting the guard flag to 100 stops
        // this block from running again.
        if(Quest["MallHelpCharacters"] == 0)
        {
            Quest["MallHelpCharacters"] = 100;

            Quest["Help_Clerk"] = 100;
            Quest["Help_GreenCrystal"] = 100;
        }

        // With both legends at 100 and the intermission at 0, the first intermission conversation
        // plays and none of the extra checks run.
        if(Quest["LegendarySchool"] == 100 && Quest["LegendaryTheCave"] == 100 && Quest["IntermissionMall"] == 0)
        {
            Converse("IntermissionMall1");

            Quest["VisitedMall"] = 0;
        }
        else
        {
            // Each extra needs its allow flag at 100, its own flag still at 0 and the matching
            // intermission at 100. Extras 2 and 3 also need one of their two legends below 100.
            // The extra flag is set to 100 before the conversation, so each extra plays only once.
            if(Quest["AllowExtra2"] == 100 && Quest["Extra2"] == 0 && Quest["IntermissionMall"] == 100)
            {
                if(Quest["LegendaryHauntedHouse"] < 100 || Quest["LegendaryHunkBump"] < 100)
                {
                    Quest["Extra2"] = 100;
                    Converse("Extra");

                    goto End;
                }
            }

            if(Quest["AllowExtra3"] == 100 && Quest["Extra3"] == 0 && Quest["IntermissionSkatePark"] == 100)
            {
                if(Quest["LegendaryHouseOnWheels"] < 100 || Quest["LegendaryScienceLab"] < 100)
                {
                    Quest["Extra3"] = 100;
                    Converse("Extra");

                    goto End;
                }
            }

            // Extra 4 has no legend pair to check; instead it needs the battle stadium legend
            // below 5.
            if (Quest["AllowExtra4"] == 100 && Quest["Extra4"] == 0 && Quest["IntermissionDarkAlley"] == 100 && Quest["LegendaryBattleStadium"] < 5)
            {
                Quest["Extra4"] = 100;
                Converse("Extra");
            }
        }

        End:

        // Card Gods

        if(Quest["CardGodBookworm"] == 1)
        {
            Converse("BookwormWin2");
        }

        // Visited becomes 100 on every entry, except while the mall intermission is partway
        // through (1 to 99), when it is put back to 0. Example: intermission 1 leaves visited at
        // 0; intermission 100 leaves it at 100.
        Quest["VisitedMall"] = 100;

        if(Quest["IntermissionMall"] >= 1 && Quest["IntermissionMall"] < 100)
        {
            Quest["VisitedMall"] = 0;
        }
    }
}
