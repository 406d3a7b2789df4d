// Stand-in for the match, which is outside this code: it does the match's part in opening the pause
// screen and the pre-match panel through UI_Manage, and no more. Nothing plays, scores or runs a clock.
using System;
using UnityEngine;

public static class Match
{
	/// <summary>
	/// "match STAGE BLUE RED BLUE_GOALS RED_GOALS": loads the match scene the first time, fills the
	/// score controller, sets the clock's stage, stops time and shows the pause screen, as the match
	/// does on its pause button or at a break. False, doing nothing, when a word is not understood.
	/// </summary>
	public static bool Pause(string argument)
	{
		string[] words = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length != 5 || !Enum.TryParse(words[0], out CurrentGameTimeStage stage)
			|| !Array.TrueForAll(words[1..], word => int.TryParse(word, out _)))
			return false;
		int[] numbers = Array.ConvertAll(words[1..], int.Parse);
		if (SoccerPitch.GetInstance() == null)
		{
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIMainMenu, UI_Manage_Message.UMM_NULL);
			if (UI_Manage.GetInstance().uiGameStartCreator.IsShowing())
				UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameStart, UI_Manage_Message.UMM_NULL);
			UnityEngine.Object.Instantiate(Resources.Load("SoccerPitch"));
			UnityEngine.Object.Instantiate(Resources.Load("BlackBackground"));
			UnityEngine.Object.Instantiate(Resources.Load("OffsideLineControl"));
		}
		SoccerPitchData data = SoccerPitch.GetInstance().m_dSoccerPitchData;
		GoalScoresController score = data.m_pScoreController;
		score.BlueTeamID = numbers[0];
		score.RedTeamID = numbers[1];
		score.BlueTeamName = TeamName(numbers[0]);
		score.RedTeamName = TeamName(numbers[1]);
		score.BlueTeamScores = numbers[2];
		score.RedTeamSocers = numbers[3];
		data.gameTimeControl.SetCurrentState(stage);
		Time.timeScale = 0f;
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GamePause);
		return true;
	}

	/// <summary>The name in the current mode's table, as the pause screen picks the flags.</summary>
	private static string TeamName(int id)
	{
		if (GameData.ReadCurrentSelectWhichGameMode() == GameMode.GM_Country)
			return ReadTeamAndPlayerData.GetTeamCountryInitialData(id).name;
		return ReadTeamAndPlayerData.GetTeamClubInitialData(id).name;
	}

	/// <summary>"prematch my|opps": shows the pre-match panel, as the match does before kick-off.</summary>
	public static bool PreMatch(string argument)
	{
		if (argument != "my" && argument != "opps")
			return false;
		UI_GameStart.showWhichTeam = argument == "my" ? ShowWhichTeam.ShowMyTeam : ShowWhichTeam.ShowOppsTeam;
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameStart);
		return true;
	}

	/// <summary>The match's state, once its scene is loaded: what the pause screen's Resume changes.</summary>
	public static string State()
	{
		if (SoccerPitch.GetInstance() == null)
			return "";
		SoccerPitchData data = SoccerPitch.GetInstance().m_dSoccerPitchData;
		return "match: " + data.gameTimeControl.currentGameTimeStage
			+ ", clock " + (data.gameTimeControl.gameTimeEnable ? "running" : "stopped")
			+ ", kick-off " + data.m_pCurrentControlTeam + " " + data.pitchEntity.m_dSoccerPitchEntityData.currentServeType
			+ ", input " + (data.inputEntity.currentState?.GetType().Name ?? "none")
			+ ", time scale " + Time.timeScale + Environment.NewLine;
	}
}
