using System.Collections.Generic;
using PlayFab.ClientModels;

namespace BrivaVia
{
	/// <summary>
	/// Names the title data keys it needs and gets them from PlayFabLogin after each login.
	/// </summary>
	public interface IPlayFabLoginParticipantTitle
	{
		List<string> GetTitleDataKeys();
		void TitleDataReceived(GetTitleDataResult result);
	}
}
