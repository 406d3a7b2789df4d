public enum team_color { red, blue }

/// <summary>
/// The pitch's match state, made with the pitch. The first player is under control at the start.
/// </summary>
public class SoccerPitchData
{
	public GameTimeControl gameTimeControl = new GameTimeControl();
	public GoalScoresController m_pScoreController = new GoalScoresController();
	public bool HasShowGamePauseAds;
	public MyControlePlayer m_pControlledPlayer = new MyControlePlayer();
	public SoccerPitchEntity pitchEntity;
	public InputEntity inputEntity = new InputEntity();
	public team_color m_pCurrentControlTeam;

	public SoccerPitchData(SoccerPitch pitch)
	{
		pitchEntity = new SoccerPitchEntity(pitch);
		m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer = pitch.players[0];
		m_pControlledPlayer.m_dMyControlePlayerData.playingControl = pitch.playingControl;
	}
}
