using UnityEngine;

public enum pitch_state { GameServe }

/// <summary>
/// The match scene's pitch: its data, its state and the players that the match places. The match
/// itself (play, goals, the clock running) is outside this code.
/// </summary>
public class SoccerPitch : MonoInstance<SoccerPitch>
{
	public SoccerPitchData m_dSoccerPitchData;
	public pitch_state state;
	public Transform[] players = new Transform[22];
	public Vector3[] realPos = new Vector3[22];
	public PlayingControl playingControl;

	new void Awake()
	{
		base.Awake();
		m_dSoccerPitchData = new SoccerPitchData(this);
	}
	public void ChangePitchState(pitch_state s)
	{
		state = s;
	}
	/// Stores where each player stands now as his real position.
	public void SavePlayerRealPos()
	{
		for (int i = 0; i < players.Length; i++)
			realPos[i] = players[i].position;
	}
}
