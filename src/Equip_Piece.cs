/*
 * Drives one equipment button in the inventory UI: it shows an Equip_Config's rarity colour,
 * sprite, level stars and shard count, and on click either opens a comparison with the equipped
 * item of the same body part or reports itself to EquipManager as a body part type choice.
 * EquipConfig must be assigned before Setup or a click, since both read it, and ButtonContextType
 * decides which click behaviour runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Google2u;
using CodeStage.AntiCheat.ObscuredTypes;

public class Equip_Piece : MonoBehaviour {

		private Equip_Config equipConfig;

		public Image Equip_Image;
		public Image Button_Image;
		public Image SelectionRim_Image;
		public Image Rim_Image;
		public EquipLevelPanel EquipLevelStars;
		public Text ShardsAmount_Text;

		private ObscuredInt shardsAmount;

		public enum BUTTON_CONTEXT
		{
				EQUIP_TYPE,
				EQUIP_LIST
		}

		private BUTTON_CONTEXT buttonContextType;

		public Equip_Config EquipConfig
		{
			get
			{
				return equipConfig;
			}
			set
			{
				equipConfig = value;
				// Pushes the star maximum right away, so EquipLevelStars must be wired before the
				// config is assigned; the current level is pushed only later, by Setup.
				EquipLevelStars.StartsMaxAmount = EquipConfig.MaxUpgradeLevels;
			}
		}

		
		public ObscuredInt ShardsAmount
		{
			get
			{
				return shardsAmount;
			}
			set
			{
				shardsAmount = value;
				// Keeps the label in step with every assignment.
				ShardsAmount_Text.text = shardsAmount.ToString ();
			}
		}

		

		



		public BUTTON_CONTEXT ButtonContextType
		{
			get
			{
				return buttonContextType;
			}
			set
			{
				buttonContextType = value;
			}
		}


		void Start ()
		{


		}
	
	// Update is called once per frame
		void Update ()
		{
	
		}

		/// <summary>
		/// Call after EquipConfig is set; it reads rarity, id and level from it and expects
		/// EquipManager to hold a sprite for this Equip_ID.
		/// </summary>
		public void Setup ()
		{
			Rim_Image.color = PrefabManager.instance.GetColorByRarity (EquipConfig.Rarity, true);

			Equip_Image.sprite = EquipManager.instance.EquipButtonSprites [EquipConfig.Equip_ID];
			EquipLevelStars.StarsAmount = EquipConfig.EquipLevel;
		}

		public void ButtonClicked ()
		{
			switch (ButtonContextType) {

			case BUTTON_CONTEXT.EQUIP_LIST: 
				{

					//Description init, based on which piece is button from. If from Body, we set description to Body configs, so it compares the right equiped item
				
					EquipManager.instance.EquipDescription.gameObject.SetActive (true);


					// Compares against the equipped piece of the same body part; a body part
					// outside these six opens the description panel without filling it.
					if (EquipConfig.Body_part == PrefabManager.BODY_PART.BODY) {
						EquipManager.instance.EquipDescription.ShowDescription (this, EquipManager.instance.Body_Equiped_Piece);
					} else if (EquipConfig.Body_part == PrefabManager.BODY_PART.WEAPON) {
						EquipManager.instance.EquipDescription.ShowDescription (this, EquipManager.instance.Weapon_Equiped_Piece);
					} else if (EquipConfig.Body_part == PrefabManager.BODY_PART.BOOTS) {
						EquipManager.instance.EquipDescription.ShowDescription (this, EquipManager.instance.Boots_Equiped_Piece);
					} else if (EquipConfig.Body_part == PrefabManager.BODY_PART.HEAD) {
						EquipManager.instance.EquipDescription.ShowDescription (this, EquipManager.instance.Head_Equiped_Piece);
					} else if (EquipConfig.Body_part == PrefabManager.BODY_PART.RING) {
						EquipManager.instance.EquipDescription.ShowDescription (this, EquipManager.instance.Ring_Equiped_Piece);
					} else if (EquipConfig.Body_part == PrefabManager.BODY_PART.AMULET) {
						EquipManager.instance.EquipDescription.ShowDescription (this, EquipManager.instance.Amulet_Equiped_Piece);
					}

					//Color reseting && button SELECTED placing
					if (EquipManager.instance.LastSelectedButton != null) {
						// Only one list button stays highlighted: the previous selection returns
						// to white before this one turns green, so clicking the same button twice
						// whitens and then re-greens it.
						EquipManager.instance.LastSelectedButton.Button_Image.color = Color.white;
					}


					Debug.Log ("Nastavuju na Greeen!");
					//Setting new button as Selected
					Button_Image.color = Color.green;

					

					EquipManager.instance.LastSelectedButton = this;


					break;
				}
			// Type buttons pick a body part category and leave the highlight and
			// LastSelectedButton unchanged.
			case BUTTON_CONTEXT.EQUIP_TYPE: 
				{
					//EquipPiece BUTTON STORE TO MANAGER - type of body part
					EquipManager.instance.EquipTypeSelected (this);


					break;
				}
			
			}
		}
}
