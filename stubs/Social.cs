// Stand-in for Unity's social API (UnityEngine.Social, UnityEngine.SocialPlatforms) and the Play Games
// plug-in (GooglePlayGames), a sign-in service that can't be had here: Authenticate signs in one local
// player unless a test sets PlayGamesPlatform.RefuseSignIn. The platform keeps the scores and
// achievements reported while signed in, and its UIs print them; the local player is the only one.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;

        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();

        public static ILeaderboard CreateLeaderboard() => Active.CreateLeaderboard();

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) =>
            Active.ReportProgress(achievementID, progress, callback);

        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
        ILeaderboard CreateLeaderboard();
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ReportScore(long score, string board, Action<bool> callback);
    }

    public interface ILocalUser
    {
        bool authenticated { get; }
        string userName { get; }
        string id { get; }
        Texture2D image { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ILeaderboard
    {
        string id { get; set; }
        IScore localUserScore { get; }
        void SetUserFilter(string[] userIDs);
        void LoadScores(Action<bool> callback);
    }

    public interface IScore
    {
        int rank { get; }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;

    public class PlayGamesPlatform : ISocialPlatform
    {
        /// <summary>Set by a test: sign-in is refused.</summary>
        public static bool RefuseSignIn;
        /// <summary>
        /// Nothing here reads this flag, so setting it logs nothing, unlike the plug-in, where it
        /// turns on debug logging.
        /// </summary>
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; private set; }
        readonly LocalUser user = new LocalUser();
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) => Instance = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => user;

        public void SignOut() => user.authenticated = false;

        public void ShowAchievementsUI() =>
            Console.WriteLine("Achievements: " + string.Join(", ", achievements.Select(a => $"{a.Key} {a.Value}%")));

        public void ShowLeaderboardUI() =>
            Console.WriteLine("Leaderboards: " + string.Join(", ", scores.Select(s => $"{s.Key} {s.Value}")));

        public ILeaderboard CreateLeaderboard() => new Leaderboard(this);

        public void ReportProgress(string achievementID, double progress, Action<bool> callback) =>
            Report(achievements, achievementID, progress, callback);

        public void ReportScore(long score, string board, Action<bool> callback) => Report(scores, board, score, callback);

        void Report<T>(Dictionary<string, T> reported, string id, T value, Action<bool> callback)
        {
            if (user.authenticated)
            {
                reported[id] = value;
            }
            callback?.Invoke(user.authenticated);
        }

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }
            /// <summary>
            /// The name and id are fixed here, whereas the plug-in gives those of the signed-in
            /// account.
            /// </summary>
            public string userName => "Player";
            public string id => "local-player";
            public Texture2D image { get; } = new Texture2D(96, 96) { name = "avatar" };

            public void Authenticate(Action<bool> callback)
            {
                authenticated = !RefuseSignIn;
                // The callback runs before Authenticate returns, while in Unity's social API it
                // comes later, once sign-in finishes.
                callback(authenticated);
            }
        }

        /// <summary>A leaderboard whose only player is the local one: rank 1 where they have a score.</summary>
        class Leaderboard : ILeaderboard, IScore
        {
            readonly PlayGamesPlatform platform;

            public Leaderboard(PlayGamesPlatform platform)
            {
                this.platform = platform;
            }

            public string id { get; set; }
            public int rank { get; private set; }
            public IScore localUserScore => this;

            /// <summary>
            /// The filter is ignored here, whereas Unity's leaderboard loads only the listed users'
            /// scores.
            /// </summary>
            public void SetUserFilter(string[] userIDs) { }

            public void LoadScores(Action<bool> callback)
            {
                bool signedIn = platform.user.authenticated;
                rank = signedIn && platform.scores.ContainsKey(id) ? 1 : 0;
                callback(signedIn);
            }
        }
    }
}
