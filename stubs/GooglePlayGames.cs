// Stand-in for the Google Play Games plugin and its service (not Google's code): a local player signs
// in, and the service's side (best score per leaderboard, progress and steps per achievement) is kept
// in this process, shared by every launch of the game in it.
using System;
using System.Collections.Generic;
using System.Globalization;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build()
            {
                return new PlayGamesClientConfiguration();
            }
        }
    }

    public enum LeaderboardStart
    {
        TopScores,
        PlayerCentered
    }

    public enum LeaderboardCollection
    {
        Public,
        Social
    }

    public enum LeaderboardTimeSpan
    {
        Daily,
        Weekly,
        AllTime
    }

    public class LeaderboardScoreData
    {
        public IScore PlayerScore { get; }

        public LeaderboardScoreData(IScore playerScore)
        {
            PlayerScore = playerScore;
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesScore : IScore
    {
        public long value { get; set; }

        /// <summary>The score as the service shows it, digits grouped.</summary>
        public string formattedValue => value.ToString("N0", CultureInfo.InvariantCulture);
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            callback(true);
        }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        static readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
        static readonly Dictionary<string, double> progress = new Dictionary<string, double>();
        static readonly Dictionary<string, int> steps = new Dictionary<string, int>();
        static PlayGamesPlatform instance;

        public static PlayGamesPlatform Instance => instance ?? (instance = new PlayGamesPlatform());

        public ILocalUser localUser { get; } = new PlayGamesLocalUser();

        /// <summary>A new client, not signed in; the service keeps what it holds.</summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            instance = new PlayGamesPlatform();
        }

        /// <summary>The host's side: a new device, and a service that holds nothing yet.</summary>
        public static void Reset()
        {
            bestScores.Clear();
            progress.Clear();
            steps.Clear();
            instance = null;
        }

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        /// <summary>Answers the player's own kept score for the board (none where none was posted).</summary>
        public void LoadScores(string leaderboardId, LeaderboardStart start, int rowCount, LeaderboardCollection collection,
            LeaderboardTimeSpan timeSpan, Action<LeaderboardScoreData> callback)
        {
            bool posted = bestScores.TryGetValue(leaderboardId, out long best);
            callback(new LeaderboardScoreData(posted ? new PlayGamesScore { value = best } : null));
        }

        /// <summary>Keeps the best score posted to each board.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!bestScores.TryGetValue(board, out long best) || score > best)
            {
                bestScores[board] = score;
            }
            callback(true);
        }

        public void ReportProgress(string achievementID, double value, Action<bool> callback)
        {
            progress.TryGetValue(achievementID, out double kept);
            progress[achievementID] = Math.Max(kept, value);
            callback(true);
        }

        public void IncrementAchievement(string achievementID, int stepsToIncrement, Action<bool> callback)
        {
            steps.TryGetValue(achievementID, out int kept);
            steps[achievementID] = kept + stepsToIncrement;
            callback(true);
        }

        public void ShowAchievementsUI()
        {
            foreach (KeyValuePair<string, double> achievement in progress)
            {
                Console.WriteLine("Achievement " + achievement.Key + ": " + achievement.Value + "%");
            }
            foreach (KeyValuePair<string, int> achievement in steps)
            {
                Console.WriteLine("Achievement " + achievement.Key + ": " + achievement.Value + " steps");
            }
        }

        public void ShowLeaderboardUI()
        {
            foreach (KeyValuePair<string, long> board in bestScores)
            {
                Console.WriteLine("Leaderboard " + board.Key + ": " + board.Value);
            }
        }
    }
}
