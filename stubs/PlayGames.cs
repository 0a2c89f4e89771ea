// Stand-in for the Play Games sign-in and leaderboard service (GooglePlayGames.PlayGamesPlatform):
// no network; a local player signs in at once and each leaderboard keeps its best score in memory.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        static readonly PlayGamesPlatform instance = new PlayGamesPlatform();

        readonly Dictionary<string, long> best = new Dictionary<string, long>();
        readonly LocalUser user = new LocalUser();

        public ILocalUser localUser => user;

        /// <summary>Makes this platform the one Social uses.</summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = instance;
            return instance;
        }

        /// <summary>Keeps the best score per board; refused until the player has signed in.</summary>
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated && (!best.TryGetValue(board, out long old) || score > old))
            {
                best[board] = score;
            }
            callback(user.authenticated);
        }

        public void ShowLeaderboardUI(string board)
        {
            Debug.Log(best.TryGetValue(board, out long score) ? "Leaderboard " + board + ": " + score : "Leaderboard " + board + ": no scores");
        }

        class LocalUser : ILocalUser
        {
            public bool authenticated;

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                if (DebugLogEnabled)
                {
                    Debug.Log("Play Games: local player signed in");
                }
                callback(true);
            }
        }
    }
}
