/*
 * Checks the Game Over scene: the outcome saved under the GameOver preference decides which panel
 * and buttons show, a completed level adds its earning to the total and may unlock the next level,
 * and the buttons lead to gameplay, the menu or the next level. Each case seeds PlayerPrefs, loads
 * the scene through Result and reads the screen script again after every load. The last tests
 * cover the rate dialog that comes every third completion and the pause and rate dialogs binding
 * their child buttons.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : GameTest
{
	/// <summary>
	/// Fetched again on every access and never cached, so after each Result it reads the screen of
	/// the scene just loaded.
	/// </summary>
	GameOverScript screen { get { return Get<GameOverScript>("GameOver"); } }

	/// <summary>
	/// The outcome goes into PlayerPrefs before the load so the scene can read it as it starts; the
	/// 0.02 seconds run lets it lay out its panels before any assert.
	/// </summary>
	void Result(string gameOver, int level)
	{
		PlayerPrefs.SetString("GameOver", gameOver);
		Load("Game Over", level);
		Run(0.02f);
	}

	[Fact]
	public void CompletedLevelShowsTheResultAndSavesTheEarning()
	{
		PlayerPrefs.SetInt("UnlockedLevel", 3);
		PlayerPrefs.SetInt("Earning", 150);
		PlayerPrefs.SetInt("Time", 40);
		PlayerPrefs.SetInt("TotalEarning", 100);
		// Worked numbers: earning 150 plus the saved total 100 gives 250, and finishing level 3
		// while 3 is the highest unlocked level raises UnlockedLevel to 4.
		Result("LevelComplete", 3);
		Assert.Equal(" 40 Sec", Text("timeTxt"));
		Assert.Equal(" 150 $", Text("earningTxt"));
		Assert.Equal(" 250 $", Text("totalEarningTxt"));
		Assert.Equal("3", Text("levelTxt"));
		Assert.Equal(250, PlayerPrefs.GetInt("TotalEarning"));
		Assert.Equal(4, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.True(screen.levelComplete.activeSelf);
		Assert.True(screen.nextButton.activeSelf);
		Assert.False(screen.restartButtontime.activeSelf);
		Assert.Contains("banner shown", output.ToString());
		Assert.True(screen.removeAds.activeSelf);

		// Once ads are disabled, the remove-ads button hides on the next run, and a fresh result
		// logs nothing from the ad code.
		GameConstants.DisableAds();
		Run(0.02f);
		Assert.False(screen.removeAds.activeSelf);
		// Clearing the captured output first lets the check below see only what the second result
		// logged.
		output.GetStringBuilder().Clear();
		Result("LevelComplete", 3);
		Assert.DoesNotContain("MoPubAds", output.ToString());
	}

	[Fact]
	public void TimeUpAndCrashPutRestartInNextsPlace()
	{
		// The seeded total of 100 lets the last assert show that a lost round adds nothing to
		// TotalEarning.
		PlayerPrefs.SetInt("TotalEarning", 100);
		Result("TimeUp", 4);
		Assert.True(screen.timeUp.activeSelf);
		Assert.False(screen.nextButton.activeSelf);
		Assert.Equal(screen.nextButton.transform.position, screen.restartButton.transform.position);
		Assert.Equal("2D/restart", screen.restartButton.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("2D/restart-pressed", screen.restartButton.GetComponent<DialogButton>().texture2.name);
		Assert.Null(Find("LevelComplete"));
		Assert.Equal(100, PlayerPrefs.GetInt("TotalEarning"));

		Result("Crash", 4);
		Assert.True(screen.crash.activeSelf);
		Assert.False(screen.timeUp.activeSelf);
		Assert.False(screen.restartButtontime.activeSelf);
		Assert.False(screen.nextButton.activeSelf);
		Assert.Equal(screen.nextButton.transform.position, screen.restartButton.transform.position);
		Assert.Null(Find("LevelComplete"));
	}

	[Fact]
	public void LevelTenAndFifteenEndTheClimbAndOnlyTheHighestLevelUnlocks()
	{
		// UnlockedLevel 12 is above the finished level 10, so it stays at 12: finishing a level
		// below the highest unlocked one unlocks nothing.
		PlayerPrefs.SetInt("UnlockedLevel", 12);
		Result("LevelComplete", 10);
		Assert.True(screen.levelComplete.activeSelf);
		Assert.True(screen.restartButtontime.activeSelf);
		Assert.Equal(screen.nextButton.transform.position, screen.restartButtontime.transform.position);
		Assert.False(screen.restartButton.activeSelf);
		Assert.False(screen.nextButton.activeSelf);
		Assert.Equal(12, PlayerPrefs.GetInt("UnlockedLevel"));

		// At level 15 no completion panel shows, and after the next button Level still reads 15
		// and Game Over is still the loaded scene.
		Result("LevelComplete", 15);
		Assert.False(screen.levelComplete.activeSelf);
		Scenes.Click("nextButton");
		Run(0.02f);
		Assert.Equal(15, PlayerPrefs.GetInt("Level"));
		Assert.Equal("Game Over", Application.loadedLevelName);
	}

	[Fact]
	public void ResultButtonsRestartGoHomeOrPlayTheNextLevel()
	{
		Result("LevelComplete", 3);
		// Level moves from 3 to 4 and the loading panel shows at the click itself; the change to
		// GamePlay waits for the next run.
		Scenes.Click("nextButton");
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
		Assert.True(screen.loading.activeSelf);
		Run(0.02f);
		Assert.Equal("GamePlay", Application.loadedLevelName);

		Result("TimeUp", 3);
		GameObject restart = Find("restartButton");
		// The mouse messages are sent by hand so the pressed sprite can be seen while the button
		// is held and the normal sprite after release.
		restart.SendMessage("OnMouseDown");
		Assert.Equal("2D/restart-pressed", restart.GetComponent<SpriteRenderer>().sprite.name);
		restart.SendMessage("OnMouseUp");
		Assert.Equal("2D/restart", restart.GetComponent<SpriteRenderer>().sprite.name);
		Run(0.02f);
		Assert.Equal("GamePlay", Application.loadedLevelName);

		Result("TimeUp", 3);
		Scenes.Click("restartButtontime");
		Run(0.02f);
		Assert.Equal("GamePlay", Application.loadedLevelName);

		Result("Crash", 3);
		Scenes.Click("mainMenuButton");
		Run(0.02f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void RateDialogComesEveryThirdCompletionUntilRated()
	{
		// Each answer closes a dialog that appeared only on the third of three completions; No and
		// Feedback leave the cycle running, and after all three answers RateUs is 1 and three more
		// completions show no dialog.
		foreach (string answer in new[] { "dialogNoButton", "dialogFeedbackButton", "dialogYesButton" })
		{
			for (int completion = 1; completion <= 3; completion++)
			{
				Result("LevelComplete", 1);
				Assert.Equal(completion == 3, screen.dialog.activeSelf);
			}
			Scenes.Click(answer);
			Assert.False(screen.dialog.activeSelf);
		}
		Assert.Contains("OpenURL mailto:?subject=", output.ToString());
		Assert.Contains("OpenURL market://details?id=" + Application.bundleIdentifier, output.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		for (int completion = 1; completion <= 3; completion++)
		{
			Result("LevelComplete", 1);
			Assert.False(screen.dialog.activeSelf);
		}
	}

	[Fact]
	public void DialogsFindTheirButtonsAndShowOrHide()
	{
		// Children are made in the order Resume, Home, Restart, and the asserts pair each dialog
		// field with the child in the same position; the 0.02 seconds run lets the dialogs find
		// them.
		GameObject pause = Make("PauseDialog");
		foreach (string name in new[] { "ResumeButton", "HomeButton", "RestartButton" })
			Make(name, pause).AddComponent<DialogButton>();
		PauseDialog pauseDialog = pause.AddComponent<PauseDialog>();
		GameObject rate = Make("RateUsDialog");
		foreach (string name in new[] { "RateButton", "RateLaterButton" })
			Make(name, rate).AddComponent<DialogButton>();
		RateUsDialog rateUsDialog = rate.AddComponent<RateUsDialog>();
		Run(0.02f);
		Assert.Same(pause.transform.GetChild(0).GetComponent<DialogButton>(), pauseDialog.ResumeButton);
		Assert.Same(pause.transform.GetChild(1).GetComponent<DialogButton>(), pauseDialog.HomeButton);
		Assert.Same(pause.transform.GetChild(2).GetComponent<DialogButton>(), pauseDialog.RestartButton);
		pauseDialog.SetActive(false);
		Assert.False(pause.activeSelf);
		rateUsDialog.Disable();
		Assert.False(rateUsDialog.RateUsButton.gameObject.activeSelf);
		Assert.False(rateUsDialog.RateLaterButton.gameObject.activeSelf);
		rateUsDialog.Enable();
		Assert.True(rateUsDialog.RateUsButton.gameObject.activeSelf && rateUsDialog.RateLaterButton.gameObject.activeSelf);
		rateUsDialog.SetActive(false);
		Assert.False(rate.activeSelf);

		// In gameplay, pressing PLAY brings back a HUD that was hidden and leaves no Objective
		// object.
		Load("GamePlay", 1);
		Run(0.02f);
		GameObject hud = Find("hudObj");
		hud.SetActive(false);
		Scenes.Click("PLAY");
		Assert.True(hud.activeSelf);
		Assert.Null(Find("Objective"));
	}
}
