/// <summary>
/// Pitch state holding the serve type (MiddleServe, its only value) and the pitch.
/// </summary>
public enum ServeType { MiddleServe }

public class SoccerPitchEntityData
{
	public ServeType currentServeType;
	public SoccerPitch pitch;
}
