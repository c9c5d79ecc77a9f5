/*
 * Displays one kill-count objective. Setup finds how many enemies of EnemyType the player has
 * killed, clamps that count to KillCountMax and writes it as "current/max": red while unfinished,
 * green once reached. IsTaskDone uses the same comparison. EnemyType and KillCountMax must be set
 * before Setup, because both the lookup and the clamp read them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Objective : MonoBehaviour
{
    private int killCountCurrent;
    private int killCountMax;
    private PrefabManager.HERO_TYPE enemyType;

    public Text ObjectiveEnemyType_Text;
    public Text ObjectiveKillCount_Text;

    public int KillCountCurrent
    {
        get
        {
            return killCountCurrent;
        }

        set
        {
            // The clamp uses KillCountMax as it is at assignment time, e.g. max 10 with value 12
            // stores 10.
            killCountCurrent = value;
            if (killCountCurrent > KillCountMax)
            {
                killCountCurrent = KillCountMax;
            }
        }
    }

    public int KillCountMax
    {
        get
        {
            return killCountMax;
        }

        set
        {
            killCountMax = value;
        }
    }

    public PrefabManager.HERO_TYPE EnemyType
    {
        get
        {
            return enemyType;
        }

        set
        {
            enemyType = value;
        }
    }

    // Use this for initialization
    private void Start()
    {
    }
	
    // Update is called once per frame
    private void Update()
    {
    }

    public bool IsTaskDone()
    {
        return KillCountCurrent >= KillCountMax;
    }

    public void Setup()
    {
        ObjectiveEnemyType_Text.text = PrefabManager.instance.GetEnemyNameByID(EnemyType);

        // Kill records are matched by enemy ID in property 0, and property 1 holds the count. For
        // EnemyType 3 with max 10, record 3:7 shows "7/10" in red. No record counts as zero.
        if (PlayerManagerCM.instance.EnemiesKilled_Current.GetPropsForItem((int)EnemyType, 0) != null) 
        {
            KillCountCurrent = (int)PlayerManagerCM.instance.EnemiesKilled_Current.GetPropsForItem((int)EnemyType, 0)[1];
        }
        else
        {
            KillCountCurrent = 0;
        }

        ObjectiveKillCount_Text.text = KillCountCurrent.ToString() + "/" + KillCountMax.ToString();

        if(KillCountCurrent < KillCountMax)
        {
            ObjectiveKillCount_Text.color = Color.red;
        }
        else
        {
            ObjectiveKillCount_Text.color = Color.green;
        }   
    }
}
