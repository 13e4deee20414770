/// <summary>
/// A battle's "Result" quest value: never played, lost, won.
/// </summary>
public enum EResult
{
	Unavailable = 0,
	Lose = 1,
	Win = 2
}
