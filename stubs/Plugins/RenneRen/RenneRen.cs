// Stands in for the RenneRen.Managers plug-in namespace: the game only imports the namespace RenneRen.Managers, so it only has to exist.
namespace RenneRen.Managers
{
	internal static class NamespaceMarker { }
}
