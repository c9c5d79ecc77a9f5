using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using BrivaVia;

[CreateAssetMenu] // this will allow developer to create scriptable, preconfigured objects that contain bazaar offer information
// the data it holds is static data, for rumtime data could be a base but with other field like already purchased which usualy stored in different variations
public class BazaarOfferData : ScriptableObject {

	// static data parameters in asset form, not changable in runtime
	[HideInInspector]
	public ObscuredInt RewardID; // required perameter to identify which offer is inside playfab, preconfigured

	public bool HasPromptDialog; // will a offer operation require a popup dialog, before perfomring/approving pruchase?
	public CurrencyManager.CURRENCY_TYPE Price_Type; // which currency this costs
	public ObscuredInt Price_Amount; // what price amount is
	public CurrencyManager.CURRENCY_TYPE Reward_Type; // what you get as reward
	public ObscuredInt Reward_Amount; // what amount is that reward

}
