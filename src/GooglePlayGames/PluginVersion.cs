namespace GooglePlayGames
{   
    /// <summary>
    /// Plugin or SDK versions. 
    /// 
    /// These values are updated as the SDK version changes. These
    /// values can be used to distinguish between builds and to do
    /// runtime compatibility checking if needed (e.g., if an additional
    /// API level was supported).
    /// </summary>
    public class PluginVersion {
            /// <summary>
            /// The version as an integer.
            /// </summary>
            public const int VersionInt = 2306;

            /// <summary>
            /// The string version of the plugin. The scheme of versions is major.minor.hotfix
            /// </summary>
            public const string VersionString = "0.9.02";
            
            /// <summary>
            /// Lowest Google Play services version code this plugin build expects on the device;
            /// kept as a long to match the code's type.
            /// </summary>
            public const long MinGmsCoreVersionCode = 4452000L;
    }
}
