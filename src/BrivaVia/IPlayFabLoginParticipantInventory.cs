using PlayFab.ClientModels;

namespace BrivaVia
{
	/// <summary>
	/// Gets the player's inventory and virtual currencies from PlayFabLogin after each login.
	/// </summary>
	public interface IPlayFabLoginParticipantInventory
	{
		void InventoryReceived(GetUserInventoryResult result);
	}
}
