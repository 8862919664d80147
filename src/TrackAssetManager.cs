/// <summary>
/// The race tracks' assets. The first screen has it made (injected) at start, before any race
/// asks for a track; the track scenes themselves come from the build's scene list.
/// </summary>
public class TrackAssetManager
{
}
