// Stand-in for the Unity engine's UnityEngine.SocialPlatforms namespace: UpdateWitnessStatus only imports it, so it holds one plain engine type.
namespace UnityEngine.SocialPlatforms
{
    public enum UserScope { Global, FriendsOnly }
}
