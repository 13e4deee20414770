/// <summary>
/// Opens the FieryWoman fight. With no result recorded, it plays a four-line first encounter that
/// ends on a frozen FieryWoman line; otherwise it plays one frozen rematch line. It then starts the
/// battle, which routes to FieryWomanWin or FieryWomanLose.
/// </summary>
public class FieryWomanBattle : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        if(Quest["ResultFieryWoman"] == (int)EResult.Unavailable)
        {
            Set("FieryWoman_battlefirst0", PlayerAction.Ok, "FieryWoman");
            yield return null;
            Set("FieryWoman_battlefirst1", PlayerAction.Ok, "FieryWoman");
            yield return null;
            Set("FieryWoman_battlefirst2", PlayerAction.Ok, "Self");
            yield return null;
            Set("FieryWoman_battlefirst3", PlayerAction.Freeze, "FieryWoman");
            yield return null;
        }
        else
        {
            Set("FieryWoman_battlesecond0", PlayerAction.Freeze, "FieryWoman");
            yield return null;
        }
        Battle("FieryWomanBattle", EBooster.HighExplosive, 120, "FieryWomanWin", "FieryWomanLose", 3);
    }
}
