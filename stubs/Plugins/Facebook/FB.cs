// Stand-in for the Facebook SDK (not its code): sign-in kept in memory, and the posts it would
// make written to the log. No Facebook service is reached.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate(FBResult result);

    public class FBResult
    {
        public readonly string Text;
        public FBResult(string text) { Text = text; }
    }

    public static class FB
    {
        public static bool IsLoggedIn { get; internal set; }
        static HideUnityDelegate hideUnity;

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            hideUnity = onHideUnity;
            onInitComplete();
        }

        /// <summary>Plays the login dialog: the game is hidden, signed in, shown again, then called back.</summary>
        public static void Login(string scope, FacebookDelegate callback)
        {
            if (hideUnity != null) hideUnity(false);
            IsLoggedIn = true;
            Debug.Log("FB: logged in for " + scope);
            if (hideUnity != null) hideUnity(true);
            callback(new FBResult("{}"));
        }

        public static void Feed(string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "")
        {
            Debug.Log("FB: feed " + linkName + " | " + linkCaption + " | " + linkDescription + " | " + link + " | " + picture);
        }

        public static void AppRequest(string message, string[] to, List<object> filters, string[] excludeIds, int? maxRecipients, string data, string title, FacebookDelegate callback)
        {
            Debug.Log("FB: app request " + title + " | " + message);
        }
    }
}

namespace Facebook.MiniJSON
{
    /// <summary>The SDK's JSON helper; the game names its namespace and calls nothing in it.</summary>
    public static class Json { }
}
