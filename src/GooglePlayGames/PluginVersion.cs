namespace GooglePlayGames
{
    /**
     * Global version used for plugin consistency checks between the native
     * plugin and the C# bindings.  Should always match the PlayGamesHelperVersion
     * value in the Java plugin source.
     */
    public class PluginVersion
    {
        // The versions differ for the C++ side vs. the Java/C# side on Unity 5
        // due to the plugin moving to Plugins/ in the asset structure.
        public const string VersionKeyCPP = "00911";
        /// <summary>
        /// Keep each key in step with its own side, as noted above.
        /// </summary>
        public const string VersionKeyU5 = "00915";

        // Integer version of the plugin, so that it can be compared to
        // GPG_UNITY_VERSION_CODE in Tools.h
        public const int VersionInt = 2336;

        /**
         * User visible version string included in output of GooglePlayGames.cc.
         */
        public const string VersionString = "0.9.20";

        /// <summary>
        /// VersionKey is VersionString zero-padded without dots: 0.9.20 gives 00920.
        /// </summary>
        public const string VersionKey = "00920";
        public const int MinGmsCoreVersionCode = 0;
    }
}
