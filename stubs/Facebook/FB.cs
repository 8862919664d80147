// Stands in for the Facebook SDK (Facebook.Unity): the game imports the namespace; sign-in goes through the game's own FacebookClient.
namespace Facebook.Unity
{
    /// <summary>The SDK's entry point. Nothing on this machine signs in to Facebook.</summary>
    public static class FB
    {
    }
}
