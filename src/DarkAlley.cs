/*
 * Places the alley's gang members according to the IntermissionDarkAlley stage when the room is
 * entered, and at stage 2 starts that stage's conversation.
 */
using UnityEngine;

public class DarkAlley : Room {
    protected override void OnEnter(string previousScene) {
        // This call omits the highlight argument, which defaults to EHighlight.None, the same
        // value the other calls pass explicitly.
        if (Quest["IntermissionDarkAlley"] == 4) { Character(0, new Icon(ECharacter.GangLeader, EAction.Talk, () => { Converse("GangLeaderIdle"); }, EAction.Battle, () => { Converse("GangLeaderBattle"); })); }
        else { Character(0, new Icon(ECharacter.GangLeader, EAction.Talk, () => { Converse("GangLeaderIdle"); }, EAction.Null, null, Icon.EHighlight.None)); }

        // TheBruiser can be battled at every stage; from stage 4 on, the battle switches to
        // TheBruiserBoosterBattle.
        if (Quest["IntermissionDarkAlley"] <= 3) { Character(1, new Icon(ECharacter.TheBruiser, EAction.Talk, () => { Converse("TheBruiserIdle"); }, EAction.Battle, () => { Converse("TheBruiserBattle"); }, Icon.EHighlight.None)); }
        else { Character(1, new Icon(ECharacter.TheBruiser, EAction.Talk, () => { Converse("TheBruiserIdle"); }, EAction.Battle, () => { Converse("TheBruiserBoosterBattle"); }, Icon.EHighlight.None)); }

        // TheKid takes slot 2 from stage 4 on, and slot 3 is always empty in this room.
        if (Quest["IntermissionDarkAlley"] >= 4) { Character(2, new Icon(ECharacter.TheKid, EAction.Talk, () => { Converse("TheKidIdle"); }, EAction.Null, null, Icon.EHighlight.None)); }
        else { Character(2, null); }
        Character(3, null);

        Arrows(null, null);

        if (Quest["IntermissionDarkAlley"] == 2) { Converse("IntermissionDarkAlley2"); }
    }
}
