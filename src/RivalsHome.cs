/// <summary>
/// Shows the little dude with talk only and plays at most one story conversation. That is the card
/// gods intro when the final stage is 6 and card gods is 0, the card gods final once card gods is 1
/// and all four card god flags are 100, or the home intro before the final stage reaches 6.
/// </summary>
public class RivalsHome : Room
{
    protected override void OnEnter(string previousScene)
    {
        Character(0, new Icon(ECharacter.LittleDude, EAction.Talk, () => { Converse("LittleDudeHomeIdle"); }));
        Character(1, null);
        Character(2, null);
        Character(3, null);

        Arrows(null, null, false, false);

        if(Quest["Final"] == 6 && Quest["CardGods"] == 0)
        {
            Converse("LittleDudeCardGodsIntro");
        }
        else if(Quest["CardGods"] == 1 && Quest["CardGodSmugFalconer"] == 100 && Quest["CardGodFrogFan"] == 100 && Quest["CardGodTwoFacedBoy"] == 100 && Quest["CardGodBookworm"] == 100)
        {
            Converse("LittleDudeCardGodsFinal");
        }
        else if(Quest["LittleDudeHomeIntro"] == 0 && Quest["Final"] < 6)
        {
            Converse("LittleDudeHomeIntro");
        }
    }
}
