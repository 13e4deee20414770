/// <summary>
/// The card given for beating a card god (passed to Conversation.Single as a card id, beside the
/// other two card gods' 185 and 186).
/// </summary>
public enum EAchievement
{
	Win_FrogFan = 187,
	Win_SmugFalconer = 188
}
