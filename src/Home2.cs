/// <summary>
/// Sets up the second home scene on entry from values kept in the shared Quest store, where 0 and
/// 100 mostly act as off and on. It passes null for all four character slots and may start one
/// story conversation: the rematch intro or one of two date scenes. On the first entry, while the
/// tutorial stage is still 0, it wipes saved battle losses, room unlocks and visited marks, then
/// starts the tutorial. Last, it chooses whether to turn the menu buttons off or which ones to
/// highlight from the tutorial and wobble values. Both arrow setups wire only the back action, to
/// Recede.
/// </summary>
public class Home2 : Room
{
    protected override void OnEnter(string previousScene)
    {
        Character(0, null);
        Character(1, null);
        Character(2, null);
        Character(3, null);

        // Checked in priority order, so the rematch intro wins over the date scenes. It needs the
        // final stage at 6, with both the rematch intro and card gods values still at 0. Date
        // stages 2 and 4 each pick a different date conversation; any other date value plays
        // nothing here.
        if(Quest["Final"] == 6 && Quest["RematchIntro"] == 0 && Quest["CardGods"] == 0)
        {
            Converse("RematchIntro");
        }
        else if (Quest["Date"] == 2)
        {
            Converse("DateRockEnthusiast");
        }
        else if (Quest["Date"] == 4)
        {
            Converse("DateMultifariousMammal");
        }

        // Tutorial stage 0 marks a fresh start, so every reset in this block runs only then. The
        // block raises the stage to 1 further down, which makes later entries skip it entirely.
        if(Quest["Tutorial"] == 0)
        {
            // WARNING: Reset all progress! //
            Quest["LossesFishbun"] = 0;
            Quest["LossesExcitableStudent"] = 0;
            Quest["LossesLoaferBooster"] = 0;
            Quest["LossesSmallBoss"] = 0;
            Quest["LossesStonefaceBooster"] = 0;
            Quest["LossesMagicalFox"] = 0;
            Quest["LossesDelinquent"] = 0;
            Quest["LossesLittleDude"] = 0;
            Quest["LossesHoveringSheet"] = 0;
            Quest["LossesHoveringSheetBooster"] = 0;
            Quest["LossesFreezingGhost"] = 0;
            Quest["LossesEvilPuppet"] = 0;
            Quest["LossesBouncer"] = 0;
            Quest["LossesSuitedTurnip"] = 0;
            Quest["LossesCleanupCrewBooster"] = 0;
            Quest["LossesHothead"] = 0;
            Quest["LossesDazzlingMan"] = 0;
            Quest["LossesImpatientDealerBooster"] = 0;
            Quest["LossesLittleDude2"] = 0;
            Quest["LossesTallSkaterBooster"] = 0;
            Quest["LossesBumptiousMinerBooster"] = 0;
            Quest["LossesVeteranMiner"] = 0;
            Quest["LossesBeardedStranger"] = 0;
            Quest["LossesTheKid"] = 0;
            Quest["LossesFieryWoman"] = 0;
            Quest["LossesSalaryman"] = 0;
            Quest["LossesFailedExperiment"] = 0;
            Quest["LossesScientist"] = 0;
            Quest["LossesCybermaster"] = 0;
            Quest["LossesTheBruiser"] = 0;
            Quest["LossesTheBruiserBooster"] = 0;
            Quest["LossesGangLeader"] = 0;
            Quest["LossesSuitedTurnip2"] = 0;
            Quest["LossesBusinessCasualMan"] = 0;
            Quest["LossesBusinessCasualManBooster"] = 0;
            Quest["LossesRudeSkater"] = 0;
            Quest["LossesEerieTycoon"] = 0;
            Quest["LossesIntern"] = 0;
            Quest["LossesClerk"] = 0;
            Quest["LossesGreenCrystal"] = 0;
            Quest["LossesHipSkater"] = 0;
            Quest["LossesLittleDude3"] = 0;
            Quest["LossesTheBiggestFan"] = 0;
            Quest["LossesSecurityGuard"] = 0;
            Quest["LossesTheCardKing"] = 0;
            Quest["LossesMysteriousLady"] = 0;
            Quest["LossesMysteriousLady"] = 0;
            Quest["LossesFrogFan"] = 0;
            Quest["LossesSmugFalconer"] = 0;
            Quest["LossesTwoFacedBoy"] = 0;
            Quest["LossesBookworm"] = 0;
            Quest["LossesCoolChick"] = 0;

            // WARNING: Reset locked rooms/battles! //
            Quest["UnlockHome"] = 100;
            Quest["UnlockHome2"] = 100;
            Quest["UnlockSchool"] = 0;
            Quest["UnlockSchool2"] = 0;
            Quest["UnlockTheCave"] = 0;
            Quest["UnlockHauntedHouse"] = 0;
            Quest["UnlockHunkBump"] = 0;
            Quest["UnlockHunkBump2"] = 0;
            Quest["UnlockHouseOnWheels"] = 0;
            Quest["UnlockHouseOnWheels2"] = 0;
            Quest["UnlockScienceLab"] = 0;
            Quest["UnlockScienceLab2"] = 0;
            Quest["UnlockTurnipCorp"] = 0;
            Quest["UnlockTurnipCorp2"] = 0;
            Quest["UnlockTheBigChest"] = 0;
            Quest["UnlockBearMine"] = 0;
            Quest["UnlockDarkAlley"] = 0;
            Quest["UnlockMall"] = 0;
            Quest["UnlockRivalsHome"] = 0;
            Quest["UnlockSkatePark"] = 0;
            Quest["UnlockBattleStadium"] = 0;

            // WARNING: Reset visited rooms! //
            Quest["VisitedHome"] = 0;
            Quest["VisitedSchool"] = 0;
            Quest["VisitedTheCave"] = 0;
            Quest["VisitedHauntedHouse"] = 0;
            Quest["VisitedHunkBump"] = 0;
            Quest["VisitedHouseOnWheels"] = 0;
            Quest["VisitedScienceLab"] = 0;
            Quest["VisitedTurnipCorp"] = 0;
            Quest["VisitedTheBigChest"] = 0;
            Quest["VisitedBearMine"] = 0;
            Quest["VisitedDarkAlley"] = 0;
            Quest["VisitedMall"] = 0;
            Quest["VisitedRivalsHome"] = 0;
            Quest["VisitedSkatePark"] = 0;
            Quest["VisitedBattleStadium"] = 0;

            // Raising the stage keeps the reset from running again. Because 1 is still at most 1,
            // this same entry also goes into the MenuButtons branch below.
            Quest["Tutorial"] = 1;
            // The fourth argument is true only in this tutorial branch; the else branch passes
            // false with the same back action.
            Arrows(null, Recede, false, true);
            Converse("Tutorial1");

            // All help entries are set to 100 together with the tutorial start.
            Quest["Help_Help0"] = 100;
            Quest["Help_Help1"] = 100;
            Quest["Help_Help2"] = 100;
            Quest["Help_Help3"] = 100;
            Quest["Help_Help4"] = 100;
            Quest["Help_Help5"] = 100;
            Quest["Help_Help6"] = 100;
            Quest["Help_Help7"] = 100;
            Quest["Help_Help8"] = 100;
            Quest["Help_Help9"] = 100;
            Quest["Help_Help10"] = 100;
            Quest["Help_Home"] = 100;
        }
        else
        {
            Arrows(null, Recede, false, false);
        }

        // At tutorial stage 0 or 1 the menu buttons are turned off. From stage 2 on, MenuAttention
        // gets one flag for each wobble value still at 0, deck first and map second. Example: deck
        // 0 and map 100 gives MenuAttention(true, false). When both values are 100, no menu call
        // is made.
        if(Quest["Tutorial"] <= 1)
        {
            Current.MenuButtons(false, false);
        }
        else if(Quest["TutorialDeckWobble"] == 0 && Quest["TutorialMapWobble"] == 0)
        {
            Current.MenuAttention(true, true);
        }
        else if (Quest["TutorialDeckWobble"] == 0 && Quest["TutorialMapWobble"] == 100)
        {
            Current.MenuAttention(true, false);
        }
        else if (Quest["TutorialDeckWobble"] == 100 && Quest["TutorialMapWobble"] == 0)
        {
            Current.MenuAttention(false, true);
        }
    }

    /// <summary>
    /// Back-arrow target passed to Arrows; it transfers to the Home scene.
    /// </summary>
    void Recede()
    {
        Transfer("Home");
    }
}
