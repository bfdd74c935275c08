// Stand-in for the Unity engine's Social API and the sign-in service behind it, which is not
// rebuilt: there are no accounts, so the local user is signed in as soon as Authenticate is
// called. Reports and the achievements and leaderboard screens are recorded in the engine's log.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ILocalUser localUser { get; private set; }

        static Social()
        {
            Reset();
        }

        internal static void Reset()
        {
            localUser = new LocalUser();
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Engine.Record("ReportProgress " + achievementID + " " + progress);
            callback(true);
        }

        public static void ShowAchievementsUI()
        {
            Engine.Record("ShowAchievementsUI");
        }

        public static void ShowLeaderboardUI()
        {
            Engine.Record("ShowLeaderboardUI");
        }

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Engine.Record("signed in");
                callback(true);
            }
        }
    }
}
