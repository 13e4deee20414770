/*
 * Lays out the haunted house's ghosts and puppet according to the LegendaryHauntedHouse stage on
 * entry, unlocking each one's battle as the stage rises, and may start one entry conversation.
 */
using UnityEngine;

public class HauntedHouse : Room {
    protected override void OnEnter(string previousScene) {
        // HoveringSheet gives its intro talk up to stage 2, offers its battle at stage 3, and
        // offers a booster battle from stage 4 on.
        if (Quest["LegendaryHauntedHouse"] <= 2) { Character(0, new Icon(ECharacter.HoveringSheet, EAction.Talk, () => { Converse("HoveringSheetIntro"); }, EAction.Null, null, Icon.EHighlight.None)); }
        else if (Quest["LegendaryHauntedHouse"] == 3) { Character(0, new Icon(ECharacter.HoveringSheet, EAction.Talk, () => { Converse("HoveringSheetIdle"); }, EAction.Battle, () => { Converse("HoveringSheetBattle"); }, Icon.EHighlight.None)); }
        else { Character(0, new Icon(ECharacter.HoveringSheet, EAction.Talk, () => { Converse("HoveringSheetIdle"); }, EAction.Battle, () => { Converse("HoveringSheetBoosterBattle"); }, Icon.EHighlight.None)); }

        // There is no else branch here, so below stage 4 slot 1 is left untouched rather than set
        // to null.
        if (Quest["LegendaryHauntedHouse"] == 4) { Character(1, new Icon(ECharacter.FreezingGhost, EAction.Talk, () => { Converse("FreezingGhostIdle"); }, EAction.Battle, () => { Converse("FreezingGhostBattle"); }, Icon.EHighlight.None)); }
        else if (Quest["LegendaryHauntedHouse"] >= 5) { Character(1, new Icon(ECharacter.FreezingGhost, EAction.Talk, () => { Converse("FreezingGhostIdle"); }, EAction.Null, null, Icon.EHighlight.None)); }

        // EvilPuppet battles at stage 5; from stage 6 on it offers the rematch only when Final is
        // 6. Below stage 5, slot 2 is likewise left untouched.
        if (Quest["LegendaryHauntedHouse"] == 5) { Character(2, new Icon(ECharacter.EvilPuppet, EAction.Talk, () => { Converse("EvilPuppetIdle"); }, EAction.Battle, () => { Converse("EvilPuppetBattle"); })); }
        else if (Quest["LegendaryHauntedHouse"] >= 6 && Quest["Final"] == 6) { Character(2, new Icon(ECharacter.EvilPuppet, EAction.Talk, () => { Converse("EvilPuppetIdle"); }, EAction.Battle, () => { Converse("EvilPuppetRematch"); }, Icon.EHighlight.None)); }
        else if (Quest["LegendaryHauntedHouse"] >= 6) { Character(2, new Icon(ECharacter.EvilPuppet, EAction.Talk, () => { Converse("EvilPuppetIdle"); }, EAction.Null, null, Icon.EHighlight.None)); }
        Character(3, null);

        Arrows(null, null);

        // Stage 6 plays EvilPuppetWin2, and the rematch intro is checked only when neither stage 1
        // nor stage 6 applies.
        if (Quest["LegendaryHauntedHouse"] == 1) { Converse("LegendaryHauntedHouse1"); }
        else if (Quest["LegendaryHauntedHouse"] == 6) { Converse("EvilPuppetWin2"); }
        else if (Quest["RematchIntro"] == 100 && Quest["EvilPuppetRematch"] == 0) { Converse("EvilPuppetRematchIntro"); }
    }
}
