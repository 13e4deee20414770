/// <summary>
/// Plays one CoolChick idle line per visit from a 16-step cycle held in Quest["CoolChickIdle"],
/// appending the counter to the text key and passing a special pose at steps 3, 6, 8, 12 and 14.
/// </summary>
public class CoolChickIdle : Conversation
{
    public override System.Collections.IEnumerator Proceed()
    {
        if(Quest["CoolChickIdle"] == 3)
        {
            Set("CoolChick_idle" + Quest["CoolChickIdle"], PlayerAction.Ok, "CoolChick", pose: 51);
            yield return null;
        }
        else if(Quest["CoolChickIdle"] == 6)
        {
            Set("CoolChick_idle" + Quest["CoolChickIdle"], PlayerAction.Ok, "CoolChick", pose: 49);
            yield return null;
        }
        else if(Quest["CoolChickIdle"] == 8)
        {
            Set("CoolChick_idle" + Quest["CoolChickIdle"], PlayerAction.Ok, "CoolChick", pose: 50);
            yield return null;
        }
        else if(Quest["CoolChickIdle"] == 12)
        {
            Set("CoolChick_idle" + Quest["CoolChickIdle"], PlayerAction.Ok, "CoolChick", pose: 48);
            yield return null;
        }
        else if(Quest["CoolChickIdle"] == 14)
        {
            Set("CoolChick_idle" + Quest["CoolChickIdle"], PlayerAction.Ok, "CoolChick", pose: 9);
            yield return null;
        }
        else
        {
            Set("CoolChick_idle" + Quest["CoolChickIdle"], PlayerAction.Ok, "CoolChick");
            yield return null;
        }
        // The counter advances after the line and wraps to 0 on reaching 16, so steps run from 0
        // to 15; for example, after step 15 it becomes 16 and is reset to 0.
        Quest["CoolChickIdle"]++;
        if(Quest["CoolChickIdle"] == 16) Quest["CoolChickIdle"] = 0;
    }
}
