// Stands in for the More Effective Coroutines plug-in (MovementEffects): the game only imports the namespace MovementEffects, so it only has to exist.
namespace MovementEffects
{
	internal static class NamespaceMarker { }
}
