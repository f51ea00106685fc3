/*
 * Holds string identifiers for achievements and leaderboards as compile-time constants, so callers
 * refer to them by name instead of repeating the literal text. The achievements fall into families
 * by threshold: egg counts, games played, points per mode and shadow-bird counts, plus one for all
 * shadow birds. The leaderboards are one per mode.
 */
using Com.Google.Android.Gms.Common.Api;

/// <summary>
/// Being const, each value is copied into the code that uses it when that code is compiled, so a
/// changed value reaches a caller only after the caller is rebuilt.
/// </summary>
public static class GPGSIds
{
    public const string achievement_all_shadow_bird = "ACHIEVEMENT_ALL_SHADOW_BIRD_ID";
    /// <summary>
    /// Egg thresholds are 10, 20, 50, 100 and 500; games-played thresholds are 5, 10, 50, 100 and
    /// 500.
    /// </summary>
    public const string achievement_100_egg = "ACHIEVEMENT_100_EGG_ID";
    public const string achievement_10_egg = "ACHIEVEMENT_10_EGG_ID";
    public const string achievement_100_games = "ACHIEVEMENT_100_GAMES_ID";
    public const string achievement_10_games = "ACHIEVEMENT_10_GAMES_ID";
    public const string achievement_20_egg = "ACHIEVEMENT_20_EGG_ID";
    public const string achievement_50_games = "ACHIEVEMENT_50_GAMES_ID";
    /// <summary>
    /// The points families repeat the thresholds 10, 20, 50, 100 and 500 for each of the normal,
    /// gravity, mirror and tezz modes, listed here in no fixed order.
    /// </summary>
    public const string achievement_mirror10_points = "ACHIEVEMENT_MIRROR10_POINTS_ID";
    public const string achievement_gravity500_points = "ACHIEVEMENT_GRAVITY500_POINTS_ID";
    public const string achievement_gravity20_points = "ACHIEVEMENT_GRAVITY20_POINTS_ID";
    public const string achievement_normal500_points = "ACHIEVEMENT_NORMAL500_POINTS_ID";
    public const string achievement_gravity10_points = "ACHIEVEMENT_GRAVITY10_POINTS_ID";
    public const string achievement_mirror500_points = "ACHIEVEMENT_MIRROR500_POINTS_ID";
    public const string achievement_gravity100_points = "ACHIEVEMENT_GRAVITY100_POINTS_ID";
    public const string achievement_tezz50_points = "ACHIEVEMENT_TEZZ50_POINTS_ID";
    public const string achievement_tezz20_points = "ACHIEVEMENT_TEZZ20_POINTS_ID";
    public const string achievement_normal10_points = "ACHIEVEMENT_NORMAL10_POINTS_ID";
    public const string achievement_shadow_bird5 = "ACHIEVEMENT_SHADOW_BIRD5_ID";
    public const string achievement_normal100_points = "ACHIEVEMENT_NORMAL100_POINTS_ID";
    public const string achievement_mirror100_points = "ACHIEVEMENT_MIRROR100_POINTS_ID";
    public const string achievement_mirror50_points = "ACHIEVEMENT_MIRROR50_POINTS_ID";
    public const string achievement_mirror20_points = "ACHIEVEMENT_MIRROR20_POINTS_ID";
    public const string achievement_50_egg = "ACHIEVEMENT_50_EGG_ID";
    public const string achievement_500_egg = "ACHIEVEMENT_500_EGG_ID";
    public const string achievement_tezz500_points = "ACHIEVEMENT_TEZZ500_POINTS_ID";
    public const string achievement_tezz10_points = "ACHIEVEMENT_TEZZ10_POINTS_ID";
    public const string achievement_shadow_bird1 = "ACHIEVEMENT_SHADOW_BIRD1_ID";
    public const string achievement_normal20_points = "ACHIEVEMENT_NORMAL20_POINTS_ID";
    public const string achievement_500_games = "ACHIEVEMENT_500_GAMES_ID";
    public const string achievement_gravity50_points = "ACHIEVEMENT_GRAVITY50_POINTS_ID";
    public const string achievement_normal50_points = "ACHIEVEMENT_NORMAL50_POINTS_ID";
    public const string achievement_tezz100_points = "ACHIEVEMENT_TEZZ100_POINTS_ID";
    public const string achievement_5_games = "ACHIEVEMENT_5_GAMES_ID";
    /// <summary>
    /// The leaderboard names match the four mode names used by the points achievements above.
    /// </summary>
    public const string leaderboard_gravity = "LEADERBOARD_GRAVITY_ID";
    public const string leaderboard_normal = "LEADERBOARD_NORMAL_ID";
    public const string leaderboard_mirror = "LEADERBOARD_MIRROR_ID";
    public const string leaderboard_tezz = "LEADERBOARD_TEZZ_ID";
}
