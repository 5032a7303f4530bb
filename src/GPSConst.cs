/// <summary>
/// Holds six string constants, named for achievements and a leaderboard, for use as IDs; being
/// const, their values are compiled into each caller.
/// </summary>
public static class GPSConst
{
	public const string achievement_driver = "YOUR_ACHIEVEMENT_DRIVER_ID";
	public const string achievement_perfect_driver = "YOUR_ACHIEVEMENT_PERFECT_DRIVER_ID";
	public const string leaderboard_highest_runner = "YOUR_LEADERBOARD_HIGHEST_RUNNER_ID";
	public const string achievement_crazy_driver = "YOUR_ACHIEVEMENT_CRAZY_DRIVER_ID";
	public const string achievement_professional_driver = "YOUR_ACHIEVEMENT_PROFESSIONAL_DRIVER_ID";
	public const string achievement_real_driver = "YOUR_ACHIEVEMENT_REAL_DRIVER_ID";
}
