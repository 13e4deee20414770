/// <summary>
/// Plays five Self lines, then sets VisitedHome to 100 only while CardGods is still 0. It then
/// clears VisitedRivalsHome, sets RematchIntro to 100 and sets Bonus1, Bonus2 and Bonus3 to 1. Save
/// is called only after all of these writes.
/// </summary>
public class RematchIntro : Conversation {

    public override System.Collections.IEnumerator Proceed() {
        Set( "Rematch_a0", PlayerAction.Ok, "Self" );
        yield return null;

        Set( "Rematch_a1", PlayerAction.Ok, "Self" );
        yield return null;

        Set( "Rematch_a2", PlayerAction.Ok, "Self" );
        yield return null;

        Set( "Rematch_a3", PlayerAction.Ok, "Self" );
        yield return null;

        Set( "Rematch_a4", PlayerAction.Ok, "Self" );
        yield return null;

        if ( Quest["CardGods"] == 0 ) {
            Quest["VisitedHome"] = 100;
        }

        Quest["VisitedRivalsHome"] = 0;
        Quest["RematchIntro"] = 100;

        Quest["Bonus1"] = 1;
        Quest["Bonus2"] = 1;
        Quest["Bonus3"] = 1;

        Save();
    }
}
