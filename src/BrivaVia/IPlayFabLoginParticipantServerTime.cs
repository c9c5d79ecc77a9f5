using System;

namespace BrivaVia
{
	/// <summary>
	/// Gets the server time from PlayFabLogin after each login.
	/// </summary>
	public interface IPlayFabLoginParticipantServerTime
	{
		void ServerTimeReceived(DateTime serverTime);
	}
}
