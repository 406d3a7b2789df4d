// The pause, help and pre-match screens, driven as the match drives them.
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class MatchScreenTests
{
	// The UI scene, the match scene's objects, the match state, then the pause screen shown.
	static SoccerPitchData Pause(CurrentGameTimeStage stage)
	{
		Scene.Load();
		// These prefabs supply the instances that SoccerPitch, BlackBackground and
		// OffsideLineControl.GetInstance() return later.
		Object.Instantiate(Resources.Load("SoccerPitch"));
		Object.Instantiate(Resources.Load("BlackBackground"));
		Object.Instantiate(Resources.Load("OffsideLineControl"));
		SoccerPitchData d = SoccerPitch.GetInstance().m_dSoccerPitchData;
		// The stage is set before showing, since the pause screen picks its play or break layout
		// from it.
		d.gameTimeControl.currentGameTimeStage = stage;
		GoalScoresController s = d.m_pScoreController;
		// IDs, names and scores differ per side so every label check can tell blue from red.
		s.BlueTeamID = 1; s.RedTeamID = 2;
		s.BlueTeamName = "Blues"; s.RedTeamName = "Reds";
		s.BlueTeamScores = 3; s.RedTeamSocers = 4;
		// UMM_NULL hides nothing; only the pause screen is shown.
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GamePause);
		return d;
	}

	static void Flags(string dir, string blue, string red)
	{
		// Flag textures are named by folder plus team.
		Assert.Equal(dir + blue, UI_GamePause.instance.blueTeamFlag.texture.name);
		Assert.Equal(dir + red, UI_GamePause.instance.RedTeamFlag.texture.name);
	}

	[Fact]
	public void PauseInPlayShowsTeamsStopsClockAndResumesPlay()
	{
		Scene.Reset();
		GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Club);
		SoccerPitchData d = Pause(CurrentGameTimeStage.first_half);
		UI_GamePause p = UI_GamePause.instance;
		Assert.Equal("Blues", p.blueTeamName.text);
		Assert.Equal("Reds", p.RedTeamName.text);
		Assert.Equal("3", p.blueTeamScore.text);
		Assert.Equal("4", p.RedTeamScore.text);
		// In club mode, blue ID 1 and red ID 2 show ClubB and ClubC.
		Flags("Flags/Club/", "ClubB", "ClubC");
		// Pausing during play stops the match clock and leaves the black background off.
		Assert.False(d.gameTimeControl.gameTimeEnable);
		Assert.False(BlackBackground.GetInstance().gameObject.active);
		Assert.True(p.objectNormal.active);
		Assert.False(p.objectHalfTime.active);

		Time.timeScale = 0f; // the match slows time while paused
		Scene.Click("bt_resume");
		Assert.False(p.IsShowing());
		// Resuming hands input back to DoubleTouchState, restores a time scale of 1 and restarts
		// the clock without changing the stage.
		Assert.Same(InputEntityStates.DoubleTouchState.GetInstance(), d.inputEntity.currentState);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(d.gameTimeControl.gameTimeEnable);
		Assert.Equal(CurrentGameTimeStage.first_half, d.gameTimeControl.currentGameTimeStage);
	}

	[Fact]
	public void ResumeAtEachBreakKicksOffTheNextStageForTheRightTeam()
	{
		// Each row is a break stage, its hint text, the stage resume starts, and the kicking team
		// when IsMyTeamServe is 1.
		var table = new (CurrentGameTimeStage stage, string hint, CurrentGameTimeStage next, team_color serve)[] {
			(CurrentGameTimeStage.half_time_rest, "Half Time Rest", CurrentGameTimeStage.second_half, team_color.red),
			(CurrentGameTimeStage.add_time_begin_rest, "Add Time Rest", CurrentGameTimeStage.add_time_half_Time, team_color.blue),
			(CurrentGameTimeStage.add_time_half_rest, "Add Half Time Rest", CurrentGameTimeStage.add_time_Second_Time, team_color.red),
		};
		foreach (var row in table)
			for (int serve = 0; serve < 2; serve++)
			{
				Scene.Reset();
				GameData.SaveCurrentSelectWhichGameMode(GameMode.GM_Country);
				PlayerPrefs.SetInt("IsMyTeamServe", serve);
				SoccerPitchData d = Pause(row.stage);
				UI_GamePause p = UI_GamePause.instance;
				// In country mode, IDs 1 and 2 show Croatia and Mexico.
				Flags("Flags/Country/", "Croatia", "Mexico");
				Assert.False(p.objectNormal.active);
				Assert.True(p.objectHalfTime.active);
				// During a break only bt_Resume_Rest is offered, not bt_resume.
				Assert.DoesNotContain("bt_resume", Engine.Dump());
				Assert.Equal(row.hint, p.textTimeHints.text);
				Assert.False(d.gameTimeControl.gameTimeEnable);
				// Moved before resume so the assert proves resume copies current positions into
				// realPos.
				SoccerPitch.GetInstance().players[0].position = new Vector3(1, 2, 3);

				Scene.Click("bt_Resume_Rest");
				Assert.Equal(row.next, d.gameTimeControl.currentGameTimeStage);
				team_color other = row.serve == team_color.red ? team_color.blue : team_color.red;
				// For example, at half_time_rest serve 1 gives red and serve 0 gives blue.
				Assert.Equal(serve == 1 ? row.serve : other, d.m_pCurrentControlTeam);
				Assert.Equal(new Vector3(1, 2, 3), SoccerPitch.GetInstance().realPos[0]);
				Assert.True(d.gameTimeControl.gameTimeEnable);
				// The kick-off hides the offside line and sets the name text to the controlled
				// player.
				Assert.False(OffsideLineControl.GetInstance().gameObject.active);
				Assert.Equal("players[0]", SoccerPitch.GetInstance().playingControl.nameText.text);
			}
	}

	[Fact]
	public void HalfTimeAdWithRateFlagBlocksButtonsUntilEscape()
	{
		Scene.Reset();
		// With this flag set, the half-time pause opens a full-screen ad.
		PlayerPrefs.SetInt("HasShowRate", 1);
		SoccerPitchData d = Pause(CurrentGameTimeStage.half_time_rest);
		Assert.Contains("internalShowFullScreenSmall()", Scene.Calls);
		Assert.True(d.HasShowGamePauseAds);
		// While the ad is up, Resume Rest leaves the stage at half_time_rest.
		Scene.Click("bt_Resume_Rest");
		Assert.Equal(CurrentGameTimeStage.half_time_rest, d.gameTimeControl.currentGameTimeStage);
		Scene.Key(KeyCode.Escape); // closes the ad only
		Assert.False(AndroidUnityInteract.isFullScreenSmallShowing());
		Assert.Equal(CurrentGameTimeStage.half_time_rest, d.gameTimeControl.currentGameTimeStage);
		// Once the ad is closed, the same click starts the second half.
		Scene.Click("bt_Resume_Rest");
		Assert.Equal(CurrentGameTimeStage.second_half, d.gameTimeControl.currentGameTimeStage);
	}

	[Fact]
	public void SquadSettingsQuitAndHelpGoWhereTheySay()
	{
		Scene.Reset();
		Pause(CurrentGameTimeStage.first_half);
		UI_GamePause p = UI_GamePause.instance;
		Scene.Click("bt_Squad");
		// A squad screen opened from pause records UI_GamePase as its caller.
		Assert.Equal(WhichCallMe.UI_GamePase, UI_MySquad.whichCallMe);
		Assert.False(p.IsShowing());

		// The pause screen is shown again before each button because each one hides it.
		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GamePause);
		Scene.Click("bt_Settings");
		Assert.Equal(WhichCallMe.UI_GamePase, UI_Options.whichCallMe);
		Assert.False(p.IsShowing());

		UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GamePause);
		// Preset to another type so the assert proves Quit writes Quit_Match.
		UI_GameWindow.gameWindowType = GameWindowType.LimitedBuySuccess;
		Scene.Click("bt_Quit");
		Assert.Equal(GameWindowType.Quit_Match, UI_GameWindow.gameWindowType);
		// The quit window leaves the pause screen's resume button disabled.
		Assert.Equal(ButtonState.Disable, p.bt_resume.buttonState);
	}

	[Fact]
	public void HelpInPhoneAndTvLayoutClosesToAUsablePauseScreen()
	{
		foreach (bool tv in new[] { false, true })
		{
			// Reset(tv) chooses the TV layout.
			Scene.Reset(tv);
			Pause(CurrentGameTimeStage.first_half);
			Scene.Click("bt_Help");
			UI_Help h = UI_Help.instance;
			Assert.True(h.IsShowing());
			Assert.Equal(!tv, h.objectPhone.active);
			Assert.Equal(tv, h.objectTV.active);
			// While help is open, the pause screen's buttons are disabled.
			Assert.Equal(ButtonState.Disable, UI_GamePause.instance.bt_resume.buttonState);

			if (tv)
				Scene.Key(KeyCode.Escape);
			else
				Scene.Click("UI_Help/bt_Help");
			Assert.False(h.IsShowing());
			Assert.DoesNotContain("uiHelpCreator", Engine.Dump());
			// After help closes, the pause screen is visible and resume works again.
			Assert.True(UI_GamePause.instance.IsShowing());
			Scene.Click("bt_resume");
			Assert.False(UI_GamePause.instance.IsShowing());
		}
	}

	[Fact]
	public void PreMatchPanelShowsTheTeamOfTheModeWithItsSquad()
	{
		// Each row gives the mode, the team shown, that team's number, and the expected name, flag
		// and squad label.
		var table = new (GameMode mode, ShowWhichTeam which, int n, string name, string flag, string squad)[] {
			(GameMode.GM_Club, ShowWhichTeam.ShowMyTeam, 2, "Club C", "Flags/Club/ClubC", "4-4-2(3)"),
			(GameMode.GM_Club, ShowWhichTeam.ShowOppsTeam, 1, "Club B", "Flags/Club/ClubB", "4-4-2(2)"),
			(GameMode.GM_Country, ShowWhichTeam.ShowMyTeam, 0, "Brazil", "Flags/Country/Brazil", "4-4-2(1)"),
			(GameMode.GM_Country, ShowWhichTeam.ShowOppsTeam, 5, "Netherlands", "Flags/Country/Netherlands", "4-2-3-1(1)"),
			(GameMode.GM_QuickPlay, ShowWhichTeam.ShowMyTeam, 0, "Club A", "Flags/Club/ClubA", "4-4-2(1)"),
			(GameMode.GM_QuickPlay, ShowWhichTeam.ShowOppsTeam, 3, "Club D", "Flags/Club/ClubD", "4-3-3(1)"),
		};
		foreach (var row in table)
		{
			Scene.Reset();
			GameData.SaveCurrentSelectWhichGameMode(row.mode);
			// My club is set to club 2 (Club C); in country and friendly modes my team is number
			// 0.
			ReadTeamAndPlayerData.SetTeamClubCurrentData(ReadTeamAndPlayerData.GetTeamClubInitialData(2));
			// Opponent numbers for each mode: club 1, country 5, friendly 3.
			PlayerPrefs.SetInt("ClubOppsTeamNumber", 1);
			PlayerPrefs.SetInt("CountryOppsTeamNumber", 5);
			PlayerPrefs.SetInt("QuickPlayOppsTeamNumber", 3);
			CountryTeamProperties t = row.flag.Contains("Country")
				? ReadTeamAndPlayerData.GetTeamCountryInitialData(row.n) : ReadTeamAndPlayerData.GetTeamClubInitialData(row.n);
			// Slots 0 to 17 get shirt numbers 50 to 67, so starter i shows 50+i and substitute i
			// shows 61+i, which is slot 11+i.
			for (int k = 0; k < 18; k++)
				SquadData.TeamInitalNumber[t.ID, k] = 50 + k;
			Scene.Load();
			UI_GameStart.showWhichTeam = row.which;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameStart);

			UI_GameStart g = UI_GameStart.instance;
			Assert.True(g.IsShowing());
			Assert.Equal(row.name, g.textTeamName.text);
			Assert.Equal(row.flag, g.guiTeamFlag.texture.name);
			Assert.Equal(row.squad, g.textTeamSquad.text);
			for (int i = 0; i < 11; i++)
			{
				Assert.Equal(ReadTeamAndPlayerData.GetPlayerInitialData(t.teammatesStarting[i]).name, g.textStartingName[i].text);
				Assert.Equal((50 + i).ToString(), g.textStartingNumber[i].text);
			}
			for (int i = 0; i < 7; i++)
			{
				Assert.Equal(ReadTeamAndPlayerData.GetPlayerInitialData(t.teammatesSubstitutes[i]).name, g.textSubstituteName[i].text);
				Assert.Equal((61 + i).ToString(), g.textSubstituteNumber[i].text);
			}
		}
	}
}
