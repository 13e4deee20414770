/*
 * Sets up the home room on entry: it fills the TwoFacedBoy slot, adds an optional arrow to Home2,
 * and runs a prioritised set of tutorial, intermission and extra conversations. It then adjusts
 * the menu buttons for the tutorial.
 */
using UnityEngine;

public class Home : Room {
    protected override void OnEnter(string previousScene) {
        if (Quest["CardGods"] >= 1 && Room.Quest["TwoFacedBoyIntro"] == 100) { Character(0, new Icon(ECharacter.TwoFacedBoy, EAction.Talk, () => { Converse("TwoFacedBoyIdle"); }, EAction.Battle, () => { Converse("TwoFacedBoyBattle"); }, Icon.EHighlight.None)); }
        else if (Quest["CardGods"] >= 1) { Character(0, new Icon(ECharacter.TwoFacedBoy, EAction.Talk, () => { Converse("TwoFacedBoyIdle"); }, EAction.Null, null, Icon.EHighlight.None)); }
        else { Character(0, null); }

        Character(1, null);
        Character(2, null);
        Character(3, null);

        // The proceed arrow exists only once UnlockHome2 is 100. Room.Start strips the trailing 2
        // from Home2, so both scenes record CurrentLocation as Home.
        if (Quest["UnlockHome2"] == 100) { Arrows(Proceed, null); }
        else { Arrows(null, null); }

        if (Quest["Final"] == 6 && Quest["RematchIntro"] == 0 && Quest["CardGods"] == 0) { Converse("RematchIntro"); }

        // Only one branch of this chain runs. At Tutorial stage 2, nothing starts unless
        // ResultFishbun holds exactly the Win or Lose value.
        if (Quest["LegendaryHauntedHouse"] == 100 && Quest["LegendaryHunkBump"] == 100 && Quest["IntermissionSkatePark"] == 0) { Converse("IntermissionSkatePark1"); }
        else if (Quest["Tutorial"] == 1 && Quest["TutorialHelper"] == 0) { Converse("Tutorial2"); }
        else if (Quest["Tutorial"] == 1 && Quest["TutorialHelper"] == 1) { Converse("Tutorial100"); }
        else if (Quest["Tutorial"] == 2) { if (Quest["ResultFishbun"] == (int)EResult.Lose) { Converse("Tutorial4"); } else if (Quest["ResultFishbun"] == (int)EResult.Win) { Converse("Tutorial3"); } }
        else {
            // Each extra sets its own flag to 100 before conversing, so it plays only once, and
            // only while one of its two related legendary quests is still below 100.
            if (Quest["AllowExtra2"] == 100 && Quest["Extra2"] == 0 && Quest["IntermissionMall"] == 100 && (Quest["LegendaryHauntedHouse"] < 100 || Quest["LegendaryHunkBump"] < 100)) { Quest["Extra2"] = 100; Converse("Extra"); }
            else if (Quest["AllowExtra3"] == 100 && Quest["Extra3"] == 0 && Quest["IntermissionSkatePark"] == 100 && (Quest["LegendaryHouseOnWheels"] < 100 || Quest["LegendaryScienceLab"] < 100)) { Quest["Extra3"] = 100; Converse("Extra"); }
            else if (Quest["AllowExtra4"] == 100 && Quest["Extra4"] == 0 && Quest["IntermissionDarkAlley"] == 100 && Quest["LegendaryBattleStadium"] < 5) { Quest["Extra4"] = 100; Converse("Extra"); }
        }

        if (Quest["CardGodTwoFacedBoy"] == 1) { Converse("TwoFacedBoyWin2"); }

        if (Quest["Tutorial"] <= 1) { Room.Current.MenuButtons(false, false); }
        // Passing true asks for attention on that menu entry while its wobble flag is still 0.
        // When both flags are 100, or hold other values, MenuAttention is not called.
        if (Quest["TutorialDeckWobble"] == 0 && Quest["TutorialMapWobble"] == 0) { Room.Current.MenuAttention(true, true); }
        else if (Quest["TutorialDeckWobble"] == 0 && Quest["TutorialMapWobble"] == 100) { Room.Current.MenuAttention(true, false); }
        else if (Quest["TutorialDeckWobble"] == 100 && Quest["TutorialMapWobble"] == 0) { Room.Current.MenuAttention(false, true); }
    }

    public void Proceed() { Transfer("Home2"); }
}
