/// <summary>
/// Quest values as stored in the quest log: 0 not started, 1 under way, 100 done.
/// </summary>
public enum EQuest
{
	Unavailable = 0,
	Available = 1,
	Incomplete = 1,
	Completed = 100
}
