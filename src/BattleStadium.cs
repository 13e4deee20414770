/*
 * Rebuilds the stadium's four character slots and its arrows whenever the room is entered,
 * choosing icons and conversation names from the shared quest counters, and may then start one
 * entry conversation. Room calls OnEnter once, after any pending automatic conversation has
 * closed.
 */
using UnityEngine;

public class BattleStadium : Room {
    protected override void OnEnter(string previousScene) {
        // Stage 5 of LegendaryBattleStadium takes precedence over a Final value of 6, so at stage
        // 5 the fan's battle runs TheBiggestFanBattlef rather than the rematch.
        if (Quest["LegendaryBattleStadium"] == 5) { Character(0, new Icon(ECharacter.TheBiggestFan, EAction.Talk, () => { Converse("TheBiggestFanIdle"); }, EAction.Battle, () => { Converse("TheBiggestFanBattlef"); }, Icon.EHighlight.None)); }
        else if (Quest["Final"] == 6) { Character(0, new Icon(ECharacter.TheBiggestFan, EAction.Talk, () => { Converse("TheBiggestFanIdle"); }, EAction.Battle, () => { Converse("TheBiggestFanRematch"); }, Icon.EHighlight.None)); }
        else { Character(0, new Icon(ECharacter.TheBiggestFan, EAction.Talk, () => { Converse("TheBiggestFanIdle"); }, EAction.Null, null, Icon.EHighlight.None)); }

        // Slots 1 and 2 are filled only at stages 3 and 4 and are set to null at every other
        // stage.
        if (Quest["LegendaryBattleStadium"] == 3) {
            Character(1, new Icon(ECharacter.GreenCrystal, EAction.Talk, () => { Converse("GreenCrystalIdle"); }, EAction.Battle, () => { Converse("TheBiggestFanBattlec"); }, Icon.EHighlight.None));
            Character(2, new Icon(ECharacter.HipSkater, EAction.Talk, () => { Converse("HipSkaterIdle3"); }, EAction.Null, null, Icon.EHighlight.None));
        } else if (Quest["LegendaryBattleStadium"] == 4) {
            Character(1, new Icon(ECharacter.LittleDude, EAction.Talk, () => { Converse("LittleDudeBattleStadiumIdle"); }, EAction.Battle, () => { Converse("TheBiggestFanBattlee"); }, Icon.EHighlight.None));
            Character(2, null);
        } else {
            Character(1, null);
            Character(2, null);
        }

        if (Quest["LegendaryBattleStadium"] <= 4) { Character(3, new Icon(ECharacter.MysteriousTurnip, EAction.Talk, () => { Converse("MysteriousTurnipIdle"); }, EAction.Null, null, Icon.EHighlight.None)); }
        else { Character(3, null); }

        Arrows(null, null);

        // At most one entry conversation starts here, and the rematch intro plays only while
        // TheBiggestFanRematch is still 0.
        if (Quest["LegendaryBattleStadium"] == 1) { Converse("LegendaryBattleStadium1"); }
        else if (Quest["LegendaryBattleStadium"] == 6) { Converse("TheBiggestFanWinf2"); }
        else if (Quest["RematchIntro"] == 100 && Quest["TheBiggestFanRematch"] == 0) { Converse("TheBiggestFanRematchIntro"); }
    }
}
