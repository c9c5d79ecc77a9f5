// Stands in for the Smart Localization plug-in: the game only imports the namespace SmartLocalization, so it only has to exist.
namespace SmartLocalization
{
	internal static class NamespaceMarker { }
}
