// Stands in for the Google Play Games plug-in's GPGSUtils namespace (the plug-in's other parts stand in the first commit).
namespace GPGSUtils
{
    /// <summary>The plug-in's set-up helpers; the game imports the namespace and calls none of them.</summary>
    public static class GPGSUtil
    {
    }
}
