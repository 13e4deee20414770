/// <summary>
/// An action icon under a character. The value is the frame of the "Function Icon" sprite; Null
/// hides the icon.
/// </summary>
public enum EAction
{
	Null,
	Talk,
	Battle,
	Alchemy,
	Board,
	Buy,
	Recycle
}
