/// <summary>
/// Builds the school on entry from the school legend, the excitable student's battle result and the
/// cave legend. Before stage 2, every character only talks, and the student's talk starts the first
/// school legend conversation. After the characters, it picks one conversation, the menu highlight
/// and the forward arrow. Its extra checks use the same flags as the mall's, so whichever of the
/// two rooms is entered first plays a pending extra and marks it done.
/// </summary>
public class School : Room
{
    protected override void OnEnter(string previousScene)
    {
        // Marked on every entry, unlike the mall's help entries, which sit behind a guard flag.
        Quest["Help_Loafer"] = 100;

        if(Quest["LegendarySchool"] < 2)
        {
            Character(0, new Icon(ECharacter.Fishbun, EAction.Talk, () => { Converse("FishbunIdle"); }));
            Character(1, new Icon(ECharacter.ExcitableStudent, EAction.Talk, () => { Converse("LegendarySchool1"); }));
            Character(2, new Icon(ECharacter.Loafer, EAction.Talk, () => { Converse("LoaferIdle"); }));
            Character(3, null);
        }
        else
        {
            Character(0, new Icon(ECharacter.Fishbun, EAction.Talk, () => { Converse("FishbunIdle"); }));

            // The battle stays on offer only while the result is Unavailable or Lose; any other
            // result leaves talk only.
            if(Quest["ResultExcitableStudent"] == (int)EResult.Unavailable || Quest["ResultExcitableStudent"] == (int)EResult.Lose)
            {
                Character(1, new Icon(ECharacter.ExcitableStudent, EAction.Talk, () => { Converse("ExcitableStudentIdle"); }, EAction.Battle, () => { Converse("ExcitableStudentBattle"); }));
            }
            else
            {
                Character(1, new Icon(ECharacter.ExcitableStudent, EAction.Talk, () => { Converse("ExcitableStudentIdle"); }));
            }

            // Once both legends reach 100 the loafer leaves this slot; the mall places him under
            // the same condition.
            if(Quest["LegendarySchool"] == 100 && Quest["LegendaryTheCave"] == 100)
            {
                Character(2, null);
            }
            else
            {
                Character(2, new Icon(ECharacter.Loafer, EAction.Talk, () => { Converse("LoaferIdle"); }, EAction.Battle, () => { Converse("LoaferBattle"); }));
            }

            Character(3, null);
        }

        // First match wins: tutorial stage 3, then card gods stage 2, then the loafer-moved notice
        // once both legends are 100 before card gods. Next comes the student's extra once the
        // stadium legend is at least 5, and only after that the shared extra checks.
        if(Quest["Tutorial"] == 3)
        {
            Converse("Tutorial5");
        }
        else if(Quest["CardGods"] == 2)
        {
            Converse("ExcitableStudentCardGods");
        }
        else if (Quest["LoaferMoved"] == 0 && Quest["LegendarySchool"] == 100 && Quest["LegendaryTheCave"] == 100 && Quest["CardGods"] == 0)
        {
            Converse("LoaferMoved");
        }
        else if(Quest["ExcitableStudentExtra"] == 0 && Quest["LegendaryBattleStadium"] >= 5 && Quest["CardGods"] == 0)
        {
            Converse("ExcitableStudentExtra");
        }
        else
        {
            // goto End skips the remaining extra checks once one extra plays, so at most one extra
            // starts per entry.
            if(Quest["AllowExtra2"] == 100 && Quest["Extra2"] == 0 && Quest["IntermissionMall"] == 100)
            {
                if(Quest["LegendaryHauntedHouse"] < 100 || Quest["LegendaryHunkBump"] < 100)
                {
                    Quest["Extra2"] = 100;
                    Converse("Extra");

                    goto End;
                }
            }

            if(Quest["AllowExtra3"] == 100 && Quest["Extra3"] == 0 && Quest["IntermissionSkatePark"] == 100)
            {
                if(Quest["LegendaryHouseOnWheels"] < 100 || Quest["LegendaryScienceLab"] < 100)
                {
                    Quest["Extra3"] = 100;
                    Converse("Extra");

                    goto End;
                }
            }

            if (Quest["AllowExtra4"] == 100 && Quest["Extra4"] == 0 && Quest["IntermissionDarkAlley"] == 100 && Quest["LegendaryBattleStadium"] < 5)
            {
                Quest["Extra4"] = 100;
                Converse("Extra");
            }
        }

        End:

        if (Quest["TutorialDeckWobble"] == 0)
        {
            Current.MenuAttention(true, false);
        }
        else
        {
            Current.MenuAttention(false, false);
        }

        // The forward arrow appears only once the second school area is unlocked; no back action
        // is wired.
        if (Quest["UnlockSchool2"] == 100)
        {
            Arrows(() => { Proceed(); }, null, false, false);
        }
        else
        {
            Arrows(null, null, false, false);
        }
    }

    public void Proceed()
    {
        Transfer("School2");
    }
}
