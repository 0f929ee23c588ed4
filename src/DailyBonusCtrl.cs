/*
 * Daily bonus state read from saved data: the day the reward was last taken and the day the bonus
 * ad was last watched, each saved as a yyyy-MM-dd date.
 */
using System;
using GameDataEditor;

public class DailyBonusCtrl
{
	static string rewardDayKey = "DailyBonus_rewardDay";
	static string watchADDayKey = "DailyBonus_watchADDay";

	static string Today ()
	{
		return DateTime.Today.ToString ("yyyy-MM-dd");
	}
	// true when today's reward is already taken
	public static bool isGetRewardBool ()
	{
		return GDEDataManager.GetString (rewardDayKey, string.Empty) == Today ();
	}
	// true while today's bonus ad is not yet watched
	public static bool isCanWatchADBool ()
	{
		return GDEDataManager.GetString (watchADDayKey, string.Empty) != Today ();
	}
}
