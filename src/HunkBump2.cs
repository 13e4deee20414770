/// <summary>
/// Builds the inner hunk bump area from the legendary progress value. The cleanup crew can always
/// be battled, while the hothead's battle closes once progress passes 7. The dazzling man appears
/// as the battle at 8, and later with talk only or with a rematch. The back arrow returns to the
/// outer room.
/// </summary>
public class HunkBump2 : Room
{
    protected override void OnEnter(string previousScene)
    {
        Character(0, new Icon(ECharacter.CleanupCrew, EAction.Talk, () => { Converse("CleanupCrewIdle"); }, EAction.Battle, () => { Converse("CleanupCrewBattle"); }));

        if(Quest["LegendaryHunkBump"] <= 7)
        {
            Character(1, new Icon(ECharacter.Hothead, EAction.Talk, () => { Converse("HotheadIdle"); }, EAction.Battle, () => { Converse("HotheadBattle"); }));
        }
        else
        {
            Character(1, new Icon(ECharacter.Hothead, EAction.Talk, () => { Converse("HotheadIdle"); }));
        }

        // Order matters: progress 8 is checked first, then the final stage 6 rematch, then 9 or
        // more with talk only. Below 8, with the final stage not at 6, no branch matches and slot
        // 2 is not set on this entry.
        if(Quest["LegendaryHunkBump"] == 8)
        {
            Character(2, new Icon(ECharacter.DazzlingMan, EAction.Talk, () => { Converse("DazzlingManIdle"); }, EAction.Battle, () => { Converse("DazzlingManBattle"); }));
        }
        else if(Quest["Final"] == 6)
        {
            Character(2, new Icon(ECharacter.DazzlingMan, EAction.Talk, () => { Converse("DazzlingManIdle"); }, EAction.Battle, () => { Converse("DazzlingManRematch"); }));
        }
        else if(Quest["LegendaryHunkBump"] >= 9)
        {
            Character(2, new Icon(ECharacter.DazzlingMan, EAction.Talk, () => { Converse("DazzlingManIdle"); }));
        }

        Character(3, null);

        Arrows(null, Recede, false, false);

        if(Quest["LegendaryHunkBump"] == 6)
        {
            Converse("LegendaryHunkBump3");
        }

        // Progress 9 plays the win follow-up and skips the rematch intro. The intro needs the
        // rematch intro value at 100 and the dazzling man's rematch flag at 0.
        if(Quest["LegendaryHunkBump"] == 9)
        {
            Converse("DazzlingManWin2");
        }
        else if(Quest["RematchIntro"] == 100 && Quest["DazzlingManRematch"] == 0)
        {
            Converse("DazzlingManRematchIntro");
        }
    }

    void Recede()
    {
        Transfer("HunkBump");
    }
}
