// Stand-in for UnityEngine.SocialPlatforms: the game only imports the namespace, which needs a type to exist in the assembly.
namespace UnityEngine.SocialPlatforms
{
	internal static class NamespaceMarker
	{
	}
}
