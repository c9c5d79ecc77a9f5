/*
 * Holds the seven currency objects, maps the CURRENCY_TYPE enum to them and fills their balances
 * when the login inventory arrives.
 */
using UnityEngine;

using PlayFab;
using PlayFab.ClientModels;

namespace BrivaVia
{
	public class CurrencyManager : MonoBehaviour, IPlayFabLoginParticipantInventory
	{
		public enum CURRENCY_TYPE
		{
			GOLD = 0,
			GEMS = 1,
			FOOD = 2,
			COAL = 3,
			IRON = 4,
			SILVER = 5,
			RUBY = 6,
		}

		public Currency Gold;
		public Currency Gems;
		public Currency Food;
		public Currency Coal;
		public Currency Iron;
		public Currency Silver;
		public Currency Ruby;

		/// <summary>
		/// Values outside the enum, such as a cast int, log a warning and return null.
		/// </summary>
		public Currency GetCurrency(CurrencyManager.CURRENCY_TYPE type)
		{
			switch (type) {
			case CurrencyManager.CURRENCY_TYPE.GOLD:
				return Gold;
			case CurrencyManager.CURRENCY_TYPE.GEMS:
				return Gems;
			case CurrencyManager.CURRENCY_TYPE.FOOD:
				return Food;
			case CurrencyManager.CURRENCY_TYPE.COAL:
				return Coal;
			case CurrencyManager.CURRENCY_TYPE.IRON:
				return Iron;
			case CurrencyManager.CURRENCY_TYPE.SILVER:
				return Silver;
			case CurrencyManager.CURRENCY_TYPE.RUBY:
				return Ruby;
			default:
				Debug.LogWarning("Unknown CURRENCY_TYPE: " + type);
				return null;
			}
		}

		/// <summary>
		/// The virtualCurrencyName of each currency must be a key in result.VirtualCurrency. The
		/// dictionary indexer throws on a missing key, and the currencies after it would then not
		/// be set. _SetAmount sets the balance without a server request.
		/// </summary>
		public void InventoryReceived(GetUserInventoryResult result)
		{		
			// Set amount
			Gold._SetAmount(result.VirtualCurrency[Gold.virtualCurrencyName]);
			Gems._SetAmount(result.VirtualCurrency[Gems.virtualCurrencyName]);
			Food._SetAmount(result.VirtualCurrency[Food.virtualCurrencyName]);
			Coal._SetAmount(result.VirtualCurrency[Coal.virtualCurrencyName]);
			Iron._SetAmount(result.VirtualCurrency[Iron.virtualCurrencyName]);
			Silver._SetAmount(result.VirtualCurrency[Silver.virtualCurrencyName]);
			Ruby._SetAmount(result.VirtualCurrency[Ruby.virtualCurrencyName]);
		}
	}
}
