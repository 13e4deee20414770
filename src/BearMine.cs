/*
 * Sets up the mine's two miners and the frog fan from quest counters each time the room is
 * entered, then may start entry conversations.
 */
using UnityEngine;

public class BearMine : Room {
    protected override void OnEnter(string previousScene) {
        Character(0, new Icon(ECharacter.BumptiousMiner, EAction.Talk, () => { Converse("BumptiousMinerIdle"); }, EAction.Battle, () => { Converse("BumptiousMinerBattle"); }, Icon.EHighlight.None));

        // VeteranMiner offers a battle only at LegendaryHouseOnWheels stage 3; stages up to 2 give
        // the intro talk and later stages give idle talk.
        if (Quest["LegendaryHouseOnWheels"] == 3) { Character(1, new Icon(ECharacter.VeteranMiner, EAction.Talk, () => { Converse("VeteranMinerIdle"); }, EAction.Battle, () => { Converse("VeteranMinerBattle"); }, Icon.EHighlight.None)); }
        else if (Quest["LegendaryHouseOnWheels"] <= 2) { Character(1, new Icon(ECharacter.VeteranMiner, EAction.Talk, () => { Converse("VeteranMinerIntro"); }, EAction.Null, null, Icon.EHighlight.None)); }
        else { Character(1, new Icon(ECharacter.VeteranMiner, EAction.Talk, () => { Converse("VeteranMinerIdle"); }, EAction.Null, null, Icon.EHighlight.None)); }

        // FrogFan appears once CardGods is at least 1, and can be battled only after FrogFanIntro
        // reaches 100.
        if (Quest["CardGods"] >= 1 && Quest["FrogFanIntro"] == 100) { Character(2, new Icon(ECharacter.FrogFan, EAction.Talk, () => { Converse("FrogFanIdle"); }, EAction.Battle, () => { Converse("FrogFanBattle"); }, Icon.EHighlight.None)); }
        else if (Quest["CardGods"] >= 1) { Character(2, new Icon(ECharacter.FrogFan, EAction.Talk, () => { Converse("FrogFanIdle"); }, EAction.Null, null, Icon.EHighlight.None)); }
        else { Character(2, null); }
        Character(3, null);

        Arrows(null, null);

        // These three checks are separate ifs rather than an else-if chain, so a single entry can
        // make more than one Converse call.
        if (Quest["LegendaryHouseOnWheels"] == 1) { Converse("LegendaryHouseOnWheels1"); }
        if (Quest["CardGods"] >= 1 && Quest["FrogFanIntro2"] == 0) { Converse("FrogFanIntro2"); }
        if (Quest["CardGodFrogFan"] == 1) { Converse("FrogFanWin2"); }
    }
}
