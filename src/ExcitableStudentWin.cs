/*
 * Shows three win lines, then records the win, sets two school flags, wires the room's arrows and
 * saves.
 */
using System.Collections;

public class ExcitableStudentWin : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ExcitableStudent_win0", PlayerAction.Ok, "ExcitableStudent", 1);
		yield return null;
		
		Set("ExcitableStudent_win1", PlayerAction.Ok, "ExcitableStudent");
		yield return null;
		
		Set("ExcitableStudent_win2", PlayerAction.Ok, "Fishbun");
		yield return null;
		
		Quest["ResultExcitableStudent"] = (int)EResult.Win;
		Quest["LegendarySchool"] = 3;
		Quest["UnlockSchool2"] = 100;
		
		// The cast needs Room.Current to be a School; otherwise this throws InvalidCastException.
		Room.Current.Arrows(((School)Room.Current).Proceed, null);
		Save();
	}
}
