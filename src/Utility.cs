/// <summary>
/// Small helpers.
/// </summary>
public static class Utility
{
	/// <summary>
	/// Marks a variable as used on purpose, so the compiler does not warn about it.
	/// </summary>
	public static void UnusedVar(object o)
	{
	}
}
