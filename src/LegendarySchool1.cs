using System.Collections;

/// <summary>
/// Excitable Student's talk while LegendarySchool is below 2. Step 2 opens his battle and the
/// Loafer's, so both slots are refreshed as School sets them from step 2 on.
/// </summary>
public class LegendarySchool1 : Conversation
{
	public override IEnumerator Proceed()
	{
		Set("ExcitableStudent_schoola0", PlayerAction.Ok, "ExcitableStudent");
		yield return null;

		Set("ExcitableStudent_schoola1", PlayerAction.Ok, "ExcitableStudent", 1);
		yield return null;

		Quest["LegendarySchool"] = 2;
		Room.Current.Character(1, new Room.Icon(ECharacter.ExcitableStudent, EAction.Talk, () => Room.Current.Converse("ExcitableStudentIdle"), EAction.Battle, () => Room.Current.Converse("ExcitableStudentBattle")));
		Room.Current.Character(2, new Room.Icon(ECharacter.Loafer, EAction.Talk, () => Room.Current.Converse("LoaferIdle"), EAction.Battle, () => Room.Current.Converse("LoaferBattle")));
		Save();
	}
}
