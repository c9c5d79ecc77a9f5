// Stands in for the DragonBones animation plug-in: the game only imports the namespace DragonBones, so it only has to exist.
namespace DragonBones
{
	internal static class NamespaceMarker { }
}
