// Stand-in for the Google Play Games plug-in (GooglePlayGames, GooglePlayGames.BasicApi): no
// network. Sign-in succeeds as this machine's user and lasts until sign-out; scores and achievement
// progress are kept per id and reported through the callbacks; the UIs print what is kept.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public enum Gravity { TOP }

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
    class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }
        public string userName => authenticated ? Environment.UserName : "";

        /// <summary>
        /// Sign-in here never fails and calls back before returning, whereas the plug-in can call
        /// back with false.
        /// </summary>
        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("Play Games: signed in as " + userName);
            callback(true);
        }
    }

    public class PlayGamesPlatform : ISocialPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        string defaultLeaderboard;

        /// <summary>
        /// The configuration is ignored in this stub, and so is the popup gravity below.
        /// </summary>
        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { }
        public static void Activate() => Social.Active = Instance;
        public ILocalUser localUser => user;
        public void SetGravityForPopups(Gravity gravity) { }
        public void SetDefaultLeaderboardForUI(string leaderboardId) => defaultLeaderboard = leaderboardId;

        public void SignOut()
        {
            user.authenticated = false;
            Debug.Log("Play Games: signed out");
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = progress;
            Debug.Log("Play Games: achievement " + achievementID + " at " + progress);
            callback(user.authenticated);
        }

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback) =>
            ReportProgress(achievementID, achievements.GetValueOrDefault(achievementID) + steps, callback);

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = Math.Max(score, scores.GetValueOrDefault(board));
            Debug.Log("Play Games: score " + score + " reported to " + board);
            callback(user.authenticated);
        }

        public void ShowAchievementsUI() =>
            Debug.Log("Play Games: achievements " + string.Join(", ", achievements.Select(a => a.Key + " " + a.Value)));

        public void ShowLeaderboardUI() =>
            Debug.Log("Play Games: leaderboard " + defaultLeaderboard + " best " + scores.GetValueOrDefault(defaultLeaderboard ?? ""));
    }
}
