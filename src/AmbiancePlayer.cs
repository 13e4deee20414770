/// <summary>
/// The ambiance track.
/// </summary>
public class AmbiancePlayer : TrackPlayer<AmbiancePlayer>
{
}
