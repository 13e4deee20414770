/// <summary>
/// Plays one FieryWoman idle line per visit, choosing a line set from progress. Set a is used while
/// TheKid has no Win recorded; after that, sets b, c and d follow FieryWoman's own result of none,
/// Lose or Win. All sets share Quest["FieryWomanIdle"]: sets a to c cycle through 0 to 3, and set d
/// cycles through 0 to 15. A FieryWoman result matching none of the branches shows nothing.
/// </summary>
public class FieryWomanIdle : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        // This gate tests TheKid's result, not FieryWoman's, so any TheKid result that compares
        // below EResult.Win keeps set a even when FieryWoman's own result is already set.
        if(Quest["ResultTheKid"] < (int)EResult.Win)
        {
            Set("FieryWoman_idlea" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman");
            yield return null;
            // At step 2, TheKid adds an extra line, so that visit shows two lines before the
            // counter advances.
            if(Quest["FieryWomanIdle"] == 2)
            {
                Set("FieryWoman_idlea2x", PlayerAction.Ok, "TheKid", 1);
                yield return null;
            }
            Quest["FieryWomanIdle"]++;
            if(Quest["FieryWomanIdle"] == 4) Quest["FieryWomanIdle"] = 0;
        }
        else if(Quest["ResultFieryWoman"] == (int)EResult.Unavailable)
        {
            // Step 0 of set b passes pose 0 explicitly, while the other steps pass no pose.
            if(Quest["FieryWomanIdle"] == 0)
                Set("FieryWoman_idleb" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman", pose: 0);
            else
                Set("FieryWoman_idleb" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman");
            yield return null;
            Quest["FieryWomanIdle"]++;
            if(Quest["FieryWomanIdle"] == 4) Quest["FieryWomanIdle"] = 0;
        }
        else if(Quest["ResultFieryWoman"] == (int)EResult.Lose)
        {
            Set("FieryWoman_idlec" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman");
            yield return null;
            Quest["FieryWomanIdle"]++;
            if(Quest["FieryWomanIdle"] == 4) Quest["FieryWomanIdle"] = 0;
        }
        else if(Quest["ResultFieryWoman"] == (int)EResult.Win)
        {
            // Set d poses by step: 1, 7 and 10 use 19; 3, 6 and 14 use 0; 5 uses 45; 15 uses 34;
            // the rest pass no pose.
            if(Quest["FieryWomanIdle"] == 1)
            {
                Set("FieryWoman_idled" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman", pose: 19);
                yield return null;
            }
            else if(Quest["FieryWomanIdle"] == 3)
            {
                Set("FieryWoman_idled" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman", pose: 0);
                yield return null;
            }
            else if(Quest["FieryWomanIdle"] == 5)
            {
                Set("FieryWoman_idled" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman", pose: 45);
                yield return null;
            }
            else if(Quest["FieryWomanIdle"] == 6)
            {
                Set("FieryWoman_idled" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman", pose: 0);
                yield return null;
            }
            else if(Quest["FieryWomanIdle"] == 7)
            {
                Set("FieryWoman_idled" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman", pose: 19);
                yield return null;
            }
            else if(Quest["FieryWomanIdle"] == 10)
            {
                Set("FieryWoman_idled" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman", pose: 19);
                yield return null;
            }
            else if(Quest["FieryWomanIdle"] == 14)
            {
                Set("FieryWoman_idled" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman", pose: 0);
                yield return null;
            }
            else if(Quest["FieryWomanIdle"] == 15)
            {
                Set("FieryWoman_idled" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman", pose: 34);
                yield return null;
            }
            else
            {
                Set("FieryWoman_idled" + Quest["FieryWomanIdle"], PlayerAction.Ok, "FieryWoman");
                yield return null;
            }
            // Step 1 also adds FieryWoman_idled1x. For example, a counter of 1 shows
            // FieryWoman_idled1 with pose 19, then idled1x, and leaves the counter at 2.
            if(Quest["FieryWomanIdle"] == 1)
            {
                Set("FieryWoman_idled1x", PlayerAction.Ok, "FieryWoman");
                yield return null;
            }
            Quest["FieryWomanIdle"]++;
            if(Quest["FieryWomanIdle"] == 16) Quest["FieryWomanIdle"] = 0;
        }
    }
}
