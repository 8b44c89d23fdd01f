// Stand-in for the Google Play Games plug-in (not its code): sign-in and achievements, kept in
// memory and logged, written from what the game's scripts call. No Google service is reached.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
        public static bool DebugLogEnabled;
        internal readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
        internal readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        public static void Activate()
        {
            Social.Active = Instance;
            Debug.Log("Play Games: active");
        }

        public ILocalUser localUser { get { return user; } }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = progress;
            Debug.Log("Play Games: " + achievementID + " at " + progress);
            callback(true);
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Play Games: achievements");
            foreach (var a in achievements) Debug.Log("  " + a.Key + " " + a.Value);
        }
    }

    public class PlayGamesLocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("Play Games: signed in");
            callback(true);
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public interface OnStateLoadedListener { }

    public interface AppStateClient
    {
        void LoadState(int slot, OnStateLoadedListener listener);
        void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
    }
}

namespace GooglePlayGames.OurUtils
{
    public static class Misc
    {
        public static T CheckNotNull<T>(T value) where T : class
        {
            if (value == null) throw new ArgumentNullException();
            return value;
        }
    }
}
