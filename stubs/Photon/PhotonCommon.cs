// Stand-in for the Photon client library's shared types (ExitGames.Client.Photon) that the chat client uses.
namespace ExitGames.Client.Photon
{
	public enum ConnectionProtocol
	{
		Udp = 0
	}

	public enum DebugLevel : byte
	{
		ERROR = 1
	}
}
