/*
 * Plays CoolChick's four introduction lines, then puts CoolChick in room character slot 1 with
 * Talk and Battle actions. It marks the introduction and its help entry with 100 before saving.
 */
using UnityEngine;

public class CoolChickIntro : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        Set("CoolChick_intro0", PlayerAction.Ok, "CoolChick");
        yield return null;
        Set("CoolChick_intro1", PlayerAction.Ok, "CoolChick");
        yield return null;
        Set("CoolChick_intro2", PlayerAction.Ok, "CoolChick");
        yield return null;
        Set("CoolChick_intro3", PlayerAction.Ok, "CoolChick");
        yield return null;
        Room.Current.Character(1, new Room.Icon(ECharacter.CoolChick, EAction.Talk, () => Room.Current.Converse("CoolChickIdle"),
            EAction.Battle, () => Room.Current.Converse("CoolChickBattle")));
        Quest["CoolChickIntro"] = 100;
        Quest["Help_CoolChick"] = 100;
        Save();
    }
}
