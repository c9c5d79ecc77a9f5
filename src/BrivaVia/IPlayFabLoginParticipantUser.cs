using PlayFab.ClientModels;

namespace BrivaVia
{
	/// <summary>
	/// Gets the player's user data (all keys) from PlayFabLogin after each login.
	/// </summary>
	public interface IPlayFabLoginParticipantUser
	{
		void UserDataReceived(GetUserDataResult result);
	}
}
