/*
 * Shows one encounter reward as an icon. Setting RewardType turns on the one matching icon object
 * and tints BackImage by rarity; every spell rarity shares the spell icon and every item rarity
 * shares the recipe icon. Setting RewardAmount writes the count and shows or hides its label, and
 * ButtonClicked opens a tooltip chosen by the stored type. The two properties are independent, so
 * callers set both. Their setters write straight to the serialized references, so every Reward_
 * object, BackImage and RewardAmount_Text must be assigned before either property is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class EncounterRewardIcon : MonoBehaviour {

	public Image BackImage;
	public Text RewardAmount_Text;
	public GameObject Reward_Recipe;
	public GameObject Reward_Spell;
	public GameObject Reward_Gold;
	public GameObject Reward_Gems;
	public GameObject Reward_Coal;
	public GameObject Reward_Iron;
	public GameObject Reward_Silver;
	public GameObject Reward_Ruby;
	public GameObject Reward_WoodenChest;
	public GameObject Reward_IronChest;
	public GameObject Reward_SilverChest;
	public GameObject Reward_GoldenChest;
	public GameObject Reward_MythrilChest;

	/// <summary>
	/// These backing fields change only through the property setters, which also refresh the
	/// visuals; writing them directly would leave the icon showing the old type or amount.
	/// </summary>
	private EncounterReward.REWARD_TYPE rewardType;
	private int rewardAmount;

	public EncounterReward.REWARD_TYPE RewardType {
		get {return this.rewardType;}
		set{ 
			this.rewardType = value;
			// Each icon's active state is recomputed from the new type, so setting a type also
			// hides the icon left on by the previous one; the conditions are mutually exclusive,
			// so at most one icon ends up active.
			Reward_Gold.SetActive(rewardType == EncounterReward.REWARD_TYPE.VC_GOLD);
			Reward_Gems.SetActive(rewardType == EncounterReward.REWARD_TYPE.VC_GEMS);
			Reward_Coal.SetActive (rewardType == EncounterReward.REWARD_TYPE.VC_COAL);

			// All six spell rarities share one spell icon, and the rarity shows only through the
			// background tint chosen below, where a branch matches.
			Reward_Spell.SetActive (rewardType == EncounterReward.REWARD_TYPE.SPELL_COMMON ||
			rewardType == EncounterReward.REWARD_TYPE.SPELL_UNCOMMON ||
			rewardType == EncounterReward.REWARD_TYPE.SPELL_RARE ||
			rewardType == EncounterReward.REWARD_TYPE.SPELL_EPIC ||
			rewardType == EncounterReward.REWARD_TYPE.SPELL_LEGENDARY ||
			rewardType == EncounterReward.REWARD_TYPE.SPELL_MYTHICAL);

			Reward_Recipe.SetActive (rewardType == EncounterReward.REWARD_TYPE.ITEM_COMMON ||
			rewardType == EncounterReward.REWARD_TYPE.ITEM_UNCOMMON ||
			rewardType == EncounterReward.REWARD_TYPE.ITEM_RARE ||
			rewardType == EncounterReward.REWARD_TYPE.ITEM_EPIC ||
			rewardType == EncounterReward.REWARD_TYPE.ITEM_LEGENDARY ||
			rewardType == EncounterReward.REWARD_TYPE.ITEM_MYTHICAL);

			Reward_Iron.SetActive (rewardType == EncounterReward.REWARD_TYPE.VC_IRON);
			Reward_Silver.SetActive (rewardType == EncounterReward.REWARD_TYPE.VC_SILVER);
			Reward_Ruby.SetActive (rewardType == EncounterReward.REWARD_TYPE.VC_RUBY);
			Reward_WoodenChest.SetActive (rewardType == EncounterReward.REWARD_TYPE.CHEST_WOODEN);
			Reward_IronChest.SetActive (rewardType == EncounterReward.REWARD_TYPE.CHEST_IRON);
			Reward_SilverChest.SetActive (rewardType == EncounterReward.REWARD_TYPE.CHEST_SILVER);
			Reward_GoldenChest.SetActive (rewardType == EncounterReward.REWARD_TYPE.CHEST_GOLD);
			Reward_MythrilChest.SetActive (rewardType == EncounterReward.REWARD_TYPE.CHEST_MYTHRIL);

			// For the rarity tint, gold, gems and common spells or items count as common. Coal,
			// iron, silver and ruby step from uncommon up to legendary, alongside the spell and
			// item rarities at the same level. Chest types and mythical spells or items match no
			// branch, so BackImage keeps the color it had before.
			if (rewardType == EncounterReward.REWARD_TYPE.SPELL_COMMON ||
			rewardType == EncounterReward.REWARD_TYPE.VC_GOLD||
			rewardType == EncounterReward.REWARD_TYPE.VC_GEMS ||
			rewardType == EncounterReward.REWARD_TYPE.ITEM_COMMON) {
				BackImage.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.COMMON, false);
			}
			else if (rewardType == EncounterReward.REWARD_TYPE.VC_COAL ||
			rewardType == EncounterReward.REWARD_TYPE.SPELL_UNCOMMON ||
			rewardType == EncounterReward.REWARD_TYPE.ITEM_UNCOMMON) {
				BackImage.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.UNCOMMON, false);
			}
			else if (rewardType == EncounterReward.REWARD_TYPE.VC_IRON ||
			rewardType == EncounterReward.REWARD_TYPE.SPELL_RARE ||
			rewardType == EncounterReward.REWARD_TYPE.ITEM_RARE) {
				BackImage.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.RARE, false);
			}
			else if (rewardType == EncounterReward.REWARD_TYPE.VC_SILVER ||
			rewardType == EncounterReward.REWARD_TYPE.SPELL_EPIC ||
			rewardType == EncounterReward.REWARD_TYPE.ITEM_EPIC) {
				BackImage.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.EPIC, false);
			}
			else if (rewardType == EncounterReward.REWARD_TYPE.VC_RUBY ||
			rewardType == EncounterReward.REWARD_TYPE.SPELL_LEGENDARY ||
				rewardType == EncounterReward.REWARD_TYPE.ITEM_LEGENDARY) {
				BackImage.color = PrefabManager.instance.GetColorByRarity(PrefabManager.RARITY.LEGENDARY, false);
			}
		}
	}
	/// <summary>
	/// Stores the amount and formats it with the shared format string from PrefabManager. The label
	/// is hidden for amounts of 1 or less, including 0: a reward of 1 shows only the icon, while
	/// 250 shows the number.
	/// </summary>
	public int RewardAmount {
		get {return this.rewardAmount;}
		set { 
			this.rewardAmount = value;
			this.RewardAmount_Text.text = rewardAmount.ToString(PrefabManager.instance.myStringFormat);
			this.RewardAmount_Text.gameObject.SetActive (rewardAmount > 1);
		}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Picks a tooltip key from the current type and anchors the tooltip to this icon with offsets
	/// 0 and -10. Each currency and chest type has its own key, and spell rarities from common to
	/// legendary share the SPELL key. Item types and SPELL_MYTHICAL fall to default and show
	/// nothing.
	/// </summary>
	public void ButtonClicked(){
		switch (this.RewardType) {
			case EncounterReward.REWARD_TYPE.VC_GOLD:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.REWARD_GOLD, this.gameObject, 0, -10, false, false);
				break;
			case EncounterReward.REWARD_TYPE.VC_GEMS:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.REWARD_GEMS, this.gameObject, 0, -10, false, false);
				break;

			case EncounterReward.REWARD_TYPE.CHEST_WOODEN:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.WOODEN_CHEST, this.gameObject, 0, -10, false, false);
				break;
			case EncounterReward.REWARD_TYPE.CHEST_IRON:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.IRON_CHEST, this.gameObject, 0, -10, false, false);
				break;
			case EncounterReward.REWARD_TYPE.CHEST_SILVER:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.SILVER_CHEST, this.gameObject, 0, -10, false, false);
				break;
			case EncounterReward.REWARD_TYPE.CHEST_GOLD:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.GOLDEN_CHEST, this.gameObject, 0, -10, false, false);
				break;
			case EncounterReward.REWARD_TYPE.CHEST_MYTHRIL:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.MYTHIRL_CHEST, this.gameObject, 0, -10, false, false);
				break;

			case EncounterReward.REWARD_TYPE.VC_COAL:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.REWARD_COAL, this.gameObject, 0, -10, false, false);
				break;
			case EncounterReward.REWARD_TYPE.VC_SILVER:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.REWARD_SILVER, this.gameObject, 0, -10, false, false);
				break;
			case EncounterReward.REWARD_TYPE.VC_IRON:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.REWARD_IRON, this.gameObject, 0, -10, false, false);
				break;
			case EncounterReward.REWARD_TYPE.VC_RUBY:
			GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.REWARD_RUBY, this.gameObject, 0, -10, false, false);
				break;

			case EncounterReward.REWARD_TYPE.SPELL_COMMON:
				case EncounterReward.REWARD_TYPE.SPELL_UNCOMMON:
				case EncounterReward.REWARD_TYPE.SPELL_RARE:
				case EncounterReward.REWARD_TYPE.SPELL_EPIC:
				case EncounterReward.REWARD_TYPE.SPELL_LEGENDARY:
				GUIManagerCM.instance.ShowTooltip(GUIManagerCM.TOOLTIP_KEY.SPELL, this.gameObject, 0, -10, false, false);
				break;
			default:
				break;				
		}
	}
}
