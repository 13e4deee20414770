/// <summary>
/// After the first FieryWoman victory, plays three lines, sets Quest["LegendaryHouseOnWheels"] to 9
/// and the result to Win, saves, then calls Legendary(4).
/// </summary>
public class FieryWomanWin : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("FieryWoman_win0", PlayerAction.Ok, "FieryWoman", 1);
        yield return null;
        Set("FieryWoman_win1", PlayerAction.Ok, "Self");
        yield return null;
        Set("FieryWoman_win2", PlayerAction.Freeze, "FieryWoman", 1);
        yield return null;
        Quest["LegendaryHouseOnWheels"] = 9;
        Quest["ResultFieryWoman"] = (int)EResult.Win;
        Save();
        Legendary(4);
    }
}
