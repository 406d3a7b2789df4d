public enum CurrentGameTimeStage { first_half, half_time_rest, second_half, add_time_begin_rest, add_time_half_Time, add_time_half_rest, add_time_Second_Time }

/// <summary>
/// The match clock: the stage of the match, and whether the clock runs (it runs from the kick-off).
/// </summary>
public class GameTimeControl
{
	public CurrentGameTimeStage currentGameTimeStage;
	public bool gameTimeEnable = true;

	public void SetCurrentState(CurrentGameTimeStage stage)
	{
		currentGameTimeStage = stage;
	}
	public void SetGameTimeEnable(bool enable)
	{
		gameTimeEnable = enable;
	}
}
