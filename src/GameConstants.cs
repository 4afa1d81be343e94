/*
 * Holds static game-wide state that other scripts read and write: run flags, counters, the
 * selected car, the game mode and ad removal backed by PlayerPrefs. DisableAds stores the
 * removeads flag and clears isAdsEnabled. Reset clears the per-round flags and the coin count.
 */
using UnityEngine;

public static class GameConstants
{
	public static string remove_Ads_Preference_Tag = "showAds";

	public static string string_Tag_For_InApp_Remove_Ads_Preference = "pmcs3d_remove_ads";

	public static int selectedCarIndex;

	public static bool isFirstRun = true;

	public static int gamePlayCount = 1;

	public static bool isAdsEnabled = true;

	public static bool isGameOver;

	public static bool isGamePaused;

	public static bool isMissionFailed;

	public static GameMode CurrentGameMode = GameMode.CareerMode;

	public static int ss = 20;

	public static int totalCoins;

	public static bool isCrashed;

	public static bool isShowingObjective;

	public static int totalLevels = 15;

	public static int mm;

	public static int totalCash;

	public static int levelNo;

	public static bool purchasingWeapon;

	/// <summary>
	/// Returns true only when the PlayerPrefs keys removeads and unlocked both equal 1. A missing
	/// key reads as 0, so a fresh install returns false.
	/// </summary>
	public static bool isRestoreButtonDisabled()
	{
		return PlayerPrefs.GetInt("removeads") == 1 && PlayerPrefs.GetInt("unlocked") == 1;
	}

	public static void DisableAds()
	{
		PlayerPrefs.SetInt("removeads", 1);
		// Writes the preferences to disk now instead of waiting until the application quits.
		PlayerPrefs.Save();
		GameConstants.isAdsEnabled = false;
	}

	/// <summary>
	/// Clears only per-round state; selectedCarIndex, totalCash, levelNo and CurrentGameMode keep
	/// their values.
	/// </summary>
	public static void Reset()
	{
		GameConstants.isGameOver = false;
		GameConstants.isCrashed = false;
		GameConstants.isGamePaused = false;
		GameConstants.isMissionFailed = false;
		GameConstants.totalCoins = 0;
	}
}

public enum GameMode
{
	FreeMode,
	CareerMode
}
