/// <summary>
/// The music track.
/// </summary>
public class MusicPlayer : TrackPlayer<MusicPlayer>
{
}
