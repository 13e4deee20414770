/// <summary>
/// Builds the hunk bump room from the legendary progress value. The bouncer's battle stays open up
/// to 5, and the mysterious hunk stands in slot 2 up to 6. The mammal's battle opens once its intro
/// value is nonzero. A forward arrow to the second area appears once it is unlocked, and progress 4
/// plays the next legendary conversation.
/// </summary>
public class HunkBump : Room
{
    protected override void OnEnter(string previousScene)
    {
        if(Quest["LegendaryHunkBump"] <= 5)
        {
            Character(0, new Icon(ECharacter.Bouncer, EAction.Talk, () => { Converse("BouncerIdle"); }, EAction.Battle, () => { Converse("BouncerBattle"); }));
        }
        else
        {
            Character(0, new Icon(ECharacter.Bouncer, EAction.Talk, () => { Converse("BouncerIdle"); }));
        }

        // Any nonzero intro value, not only 100, adds the battle action.
        if(Quest["MultifariousMammalIntro"] == 0)
        {
            Character(1, new Icon(ECharacter.MultifariousMammal, EAction.Talk, () => { Converse("MultifariousMammalIdle"); }));
        }
        else
        {
            Character(1, new Icon(ECharacter.MultifariousMammal, EAction.Talk, () => { Converse("MultifariousMammalIdle"); }, EAction.Battle, () => { Converse("MultifariousMammalBattle"); }));
        }

        // From progress 7 on, slot 2 gets null instead of the hunk.
        if(Quest["LegendaryHunkBump"] <= 6)
        {
            Character(2, new Icon(ECharacter.MysteriousHunk, EAction.Talk, () => { Converse("MysteriousHunkIdle"); }));
        }
        else
        {
            Character(2, null);
        }

        Character(3, null);

        if(Quest["UnlockHunkBump2"] == 100)
        {
            Arrows(() => { Proceed(); }, null, false, false);
        }
        else
        {
            Arrows(null, null, false, false);
        }

        if(Quest["LegendaryHunkBump"] == 4)
        {
            Converse("LegendaryHunkBump2");
        }
    }

    public void Proceed()
    {
        Transfer("HunkBump2");
    }
}
