/// <summary>
/// Build and input constants.
/// </summary>
public static class Variables
{
	public enum BuildPlatform
	{
		Steam,
		Android
	}

	public static BuildPlatform Platform = BuildPlatform.Steam;

	/// <summary>
	/// A press counts as a tap when released within TapTime seconds and moved less than
	/// TapDistance units.
	/// </summary>
	public static class Input
	{
		public static float TapTime = 0.16f;
		public static float TapDistance = 0.2f;
	}
}
