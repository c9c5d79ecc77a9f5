// Stands in for the Master Audio plug-in: the game only imports the namespace DarkTonic.MasterAudio, so it only has to exist.
namespace DarkTonic.MasterAudio
{
	internal static class NamespaceMarker { }
}
