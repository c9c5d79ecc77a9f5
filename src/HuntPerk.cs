/*
 * Renders the daily monster-hunt perk card. Assigning PerkType runs SetupPerk, which starts a
 * once-per-second countdown to the end of the soft server day, places today's enemy placeholder
 * under Doll_GO, and fills the title and description for that perk. The three SetPerkAs methods
 * switch the claim button, claim effect and help text between not claimable, claimable and already
 * claimed. ClaimPerk saves the current day of year remotely and locally, then asks
 * ParentMonsterHunt to refresh perk availability.
 */
using static BrivaVia.Lantelin;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HuntPerk : MonoBehaviour
{

    public GameObject Doll_GO;
    public GameObject ClaimEffect_GO;
    public MonsterHunt ParentMonsterHunt;
    public Text HelpDescription_Text;
    public Text ClaimButton_Text;
    public Button Claim_Button;


    public Text PerkDescritpion_Text;

    public Text PerkTitle_Text;

    public Text TimeLeft_Text;


    //fields
    private PERK_TYPE perkType;

    /// <summary>
    /// Set this only after the Text fields and Doll_GO are assigned, because the setter runs
    /// SetupPerk at once.
    /// </summary>
    public PERK_TYPE PerkType
    {
        get
        {
            return perkType;
        }

        set
        {
            perkType = value;
            // Runs after the field is stored, so the switch in SetupPerk reads the new perk type.
            SetupPerk();

        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Each call starts a repeating RefreshCoroutine invoke at zero delay with a one-second period,
    /// instantiates a fresh placeholder for MonsterHunt.GetTodaysEnemyToHunt, then writes the texts
    /// for PerkType.
    /// </summary>
    public void SetupPerk()
    {
        //update time remaining
        InvokeRepeating("RefreshCoroutine", 0.0f, 1f);


        //create doll
        GameObject doll = Instantiate(PrefabManager.instance.GetEnemyPlaceholder(MonsterHunt.GetTodaysEnemyToHunt()));
        {
            // SetParent keeps world position by default, so local scale and position are reset to
            // put the doll at the container's origin at its own scale.
            doll.transform.SetParent(Doll_GO.transform);
            doll.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            doll.transform.localPosition = new Vector3(0f, 0f, 0f);

        }

        // NONE and any type not listed reach default, which leaves the title and description
        // unchanged.
        switch (PerkType)
        {
            case PERK_TYPE.BLESS_DEFENSE_5:
                PerkTitle_Text.text = "Armored";
                PerkDescritpion_Text.text = "Your heroes gain +5 Defense";
                break;
            case PERK_TYPE.BLESS_HEALTH_30:
                PerkTitle_Text.text = "Long Life";
                PerkDescritpion_Text.text = "Your heroes gain +30 Health";
                break;
            case PERK_TYPE.BLESS_LUCK_5:
                PerkTitle_Text.text = "Lucky Luke";
                PerkDescritpion_Text.text = "Your heroes gain +5% Luck";
                break;
            case PERK_TYPE.BLESS_MANA_2:
                PerkTitle_Text.text = "Nerd";
                PerkDescritpion_Text.text = "Your heroes gain +2 Mana";
                break;
            case PERK_TYPE.BLESS_POWER_5:
                PerkTitle_Text.text = "Unstoppable";
                PerkDescritpion_Text.text = "Your heroes gain +5 SpellPower";
                break;
            case PERK_TYPE.CHEST_BONUS_REWARDS_1:
                PerkTitle_Text.text = "Indiana Bones";
                PerkDescritpion_Text.text = "You will recieve 6 rewards from treasure chests instead of 5";
                break;
            case PERK_TYPE.FASTER_CHEST_OPENING_10:
                PerkTitle_Text.text = "Picklock Apprentice";
                PerkDescritpion_Text.text = "Chest unlock duration is reduced by 10%";
                break;
            case PERK_TYPE.FASTER_CHEST_OPENING_20:
                PerkTitle_Text.text = "Picklock Journyman";
                PerkDescritpion_Text.text = "Chest unlock duration is reduced by 20%";
                break;
            case PERK_TYPE.FASTER_CHEST_OPENING_30:
                PerkTitle_Text.text = "Picklock Master";
                PerkDescritpion_Text.text = "Chest unlock duration is reduced by 30%";
                break;
            case PERK_TYPE.FASTER_CHEST_OPENING_50:
                PerkTitle_Text.text = "Picklock Grandmaster";
                PerkDescritpion_Text.text = "Chest unlock duration is reduced by 50%";
                break;
            case PERK_TYPE.IMUNE_TO_CURSES:
                PerkTitle_Text.text = "Will of Paladin";
                PerkDescritpion_Text.text = "Your heroes are imune to curses";
                break;
            case PERK_TYPE.MORE_GEMS_INAPPS_15:
                PerkTitle_Text.text = "Apprentice Jeweler";
                PerkDescritpion_Text.text = "+15% bonus Gems from all Gem rewards and In-app purchases";
                break;
            case PERK_TYPE.MORE_GEMS_INAPPS_25:
                PerkTitle_Text.text = "Journyman Jeweler";
                PerkDescritpion_Text.text = "+25% bonus Gems from all Gem rewards and In-app purchases";
                break;
            case PERK_TYPE.MORE_GEMS_INAPPS_35:
                PerkTitle_Text.text = "Master Jeweler";
                PerkDescritpion_Text.text = "+35% bonus Gems from all Gem rewards and In-app purchases";
                break;
            case PERK_TYPE.MORE_GEMS_INAPPS_50:
                PerkTitle_Text.text = "Grandmaster Jeweler";
                PerkDescritpion_Text.text = "+50% bonus Gems from all Gem rewards and In-app purchases";
                break;
            default:
                break;
        }


    }
    public void ClaimPerk()
    {
        // Stores the day of year as text, e.g. February 1 becomes "32".
        PlayfabManagerCM.instance.SaveDataToPlayfab("DayOfClaimedPerk", ServerTime.GetSoftServerTime().DayOfYear.ToString(), true);
        //also update it locally - dont wait for servere response (laggy)
        PlayerManagerCM.instance.DayOfClaimedPerk = ServerTime.GetSoftServerTime().DayOfYear;
        // Runs after the local day is stored, so the parent refreshes with the claim already
        // recorded.
        ParentMonsterHunt.SetupPerkAvailability();
        GUIManagerCM.instance.ShowGameMessage(true, "Today's Perk activated!");
        AudioManager.instance.PlayAudio(AudioManager.AUDIO_TYPE.VICTORY);

    }

    /// <summary>
    /// Claim_Button is turned on and then off in the same call, so it ends hidden. The help text
    /// explains the rank requirement.
    /// </summary>
    public void SetPerkAsNotClaimable()
    {
        PerkDescritpion_Text.color = Color.red;
        this.Claim_Button.gameObject.SetActive(true);
        ClaimEffect_GO.SetActive(false);
        Claim_Button.gameObject.SetActive(false);
        ClaimButton_Text.color = Color.gray;
        HelpDescription_Text.gameObject.SetActive(true);
        // Uses rich-text color tags around values. The rank is copied from the parent's own-row
        // rank label, e.g. "Your rank is 12. You must be in Top 10 to activate the Perk."
        HelpDescription_Text.text = "Your rank is <color=\"orange\">" + this.ParentMonsterHunt.MyPosition_MonsterHunt.Rank_Text.text + "</color>. You must be in <color=\"orange\">Top " + PlayerManagerCM.instance.MonsterHuntTOPPlacesRewarded.ToString() + "</color> to activate the Perk.";
    }
    /// <summary>
    /// The description stays red here as in the not-claimable state. Only SetPerkAsAlreadyClaimed
    /// turns it green.
    /// </summary>
    public void SetPerkAsClaimable()
    {
        PerkDescritpion_Text.color = Color.red;
        this.Claim_Button.gameObject.SetActive(true);
        ClaimEffect_GO.SetActive(true);
        Claim_Button.gameObject.SetActive(true);
        ClaimButton_Text.color = Color.green;
        HelpDescription_Text.gameObject.SetActive(false);

    }
    public void SetPerkAsAlreadyClaimed()
    {
        PerkDescritpion_Text.color = Color.green;
        this.Claim_Button.gameObject.SetActive(false);
        ClaimEffect_GO.SetActive(false);
        Claim_Button.gameObject.SetActive(false);
        HelpDescription_Text.gameObject.SetActive(false);

    }

    /// <summary>
    /// This is called by name through InvokeRepeating in SetupPerk, so renaming it stops the
    /// countdown without a compile error. It shows the seconds left until midnight: at 20:00:00.7
    /// the elapsed 72000.7 truncates to 72000, leaving 14400 for Utils to format.
    /// </summary>
    private void RefreshCoroutine()
    {
        TimeLeft_Text.text = Utils.GetFormattedTime_Hours((86400-(int)ServerTime.GetSoftServerTime().TimeOfDay.TotalSeconds));

    }


    /// <summary>
    /// NONE comes first, so it is the default (0) value of an unset perkType. Inserting or
    /// reordering members shifts the underlying integer values.
    /// </summary>
    public enum PERK_TYPE
    {
        NONE,
        BLESS_POWER_5,
        BLESS_DEFENSE_5,
        BLESS_MANA_2,
        BLESS_LUCK_5,
        BLESS_HEALTH_30,
        MORE_GEMS_INAPPS_15,
        MORE_GEMS_INAPPS_25,
        MORE_GEMS_INAPPS_35,
        MORE_GEMS_INAPPS_50,
        FASTER_CHEST_OPENING_10,
        FASTER_CHEST_OPENING_20,
        FASTER_CHEST_OPENING_30,
        FASTER_CHEST_OPENING_50,
        CHEST_BONUS_REWARDS_1,
        IMUNE_TO_CURSES
    }



}
