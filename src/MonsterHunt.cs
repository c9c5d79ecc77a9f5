using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using PlayFab;
using PlayFab.ClientModels;

/// <summary>
/// The daily monster hunt. Each server day names one enemy to hunt and one perk; kills of that
/// enemy go to the day's leaderboard, and a player ranked in the top places may claim the perk
/// for the rest of the day. The static helpers give the claimed perk's effect to the rest of the
/// game.
/// </summary>
public class MonsterHunt : MonoBehaviour
{
    public HuntPerk Perk;
    public MonsterHuntEntry MyPosition_MonsterHunt;
    public GameObject Entries_GO;
    public Text EnemyToHunt_Text;

    private int myRank = -1;

    #region TODAY

    static bool TryGetToday(out DateTime today)
    {
        today = DateTime.MinValue;
        if (!BrivaVia.Lantelin.ServerTime.IsSoftServerTimeInitialized)
        {
            return false;
        }
        today = BrivaVia.Lantelin.ServerTime.GetSoftServerTime();
        return true;
    }

    /// <summary>
    /// The hunted enemy goes round the regular enemies (not the player classes, not the bosses),
    /// one per day.
    /// </summary>
    public static PrefabManager.HERO_TYPE GetTodaysEnemyToHunt()
    {
        DateTime today;
        if (!TryGetToday(out today))
        {
            return PrefabManager.HERO_TYPE.NONE;
        }
        int first = (int)PrefabManager.HERO_TYPE.SKELETON;
        int count = (int)PrefabManager.HERO_TYPE.SKELETON_NECROMANCER - first + 1;
        return (PrefabManager.HERO_TYPE)(first + today.DayOfYear % count);
    }

    /// <summary>
    /// The perk goes round every perk type except NONE, one per day.
    /// </summary>
    public static HuntPerk.PERK_TYPE GetTodaysPerk()
    {
        DateTime today;
        if (!TryGetToday(out today))
        {
            return HuntPerk.PERK_TYPE.NONE;
        }
        int count = Enum.GetValues(typeof(HuntPerk.PERK_TYPE)).Length - 1;
        return (HuntPerk.PERK_TYPE)(1 + today.DayOfYear % count);
    }

    /// <summary>
    /// True when the player claimed today's perk (HuntPerk.ClaimPerk stores the claim day).
    /// </summary>
    public static bool HasPlayerPerkActivated()
    {
        DateTime today;
        return TryGetToday(out today) && PlayerManagerCM.instance.DayOfClaimedPerk == today.DayOfYear;
    }

    static string TodaysStatisticName()
    {
        DateTime today;
        TryGetToday(out today);
        return "MonsterHunt_" + today.ToString("yyyyMMdd");
    }

    #endregion

    #region PERK_EFFECTS

    public static int GetPerkStatAlternation(PrefabManager.STAT_TYPE statType)
    {
        if (!HasPlayerPerkActivated())
        {
            return 0;
        }
        switch (GetTodaysPerk())
        {
            case HuntPerk.PERK_TYPE.BLESS_POWER_5: return statType == PrefabManager.STAT_TYPE.SPELL_POWER ? 5 : 0;
            case HuntPerk.PERK_TYPE.BLESS_DEFENSE_5: return statType == PrefabManager.STAT_TYPE.DEFENSE ? 5 : 0;
            case HuntPerk.PERK_TYPE.BLESS_MANA_2: return statType == PrefabManager.STAT_TYPE.MANA ? 2 : 0;
            case HuntPerk.PERK_TYPE.BLESS_LUCK_5: return statType == PrefabManager.STAT_TYPE.CRIT_CHANCE ? 5 : 0;
            case HuntPerk.PERK_TYPE.BLESS_HEALTH_30: return statType == PrefabManager.STAT_TYPE.HEALTH ? 30 : 0;
        }
        return 0;
    }

    /// <summary>
    /// Multiplier on gem rewards and gem purchases.
    /// </summary>
    public static float GetGemsRewardAlternation()
    {
        if (!HasPlayerPerkActivated())
        {
            return 1f;
        }
        switch (GetTodaysPerk())
        {
            case HuntPerk.PERK_TYPE.MORE_GEMS_INAPPS_15: return 1.15f;
            case HuntPerk.PERK_TYPE.MORE_GEMS_INAPPS_25: return 1.25f;
            case HuntPerk.PERK_TYPE.MORE_GEMS_INAPPS_35: return 1.35f;
            case HuntPerk.PERK_TYPE.MORE_GEMS_INAPPS_50: return 1.5f;
        }
        return 1f;
    }

    /// <summary>
    /// Multiplier on chest unlock minutes.
    /// </summary>
    public static float GetChestFasterOpeningAlternation()
    {
        if (!HasPlayerPerkActivated())
        {
            return 1f;
        }
        switch (GetTodaysPerk())
        {
            case HuntPerk.PERK_TYPE.FASTER_CHEST_OPENING_10: return 0.9f;
            case HuntPerk.PERK_TYPE.FASTER_CHEST_OPENING_20: return 0.8f;
            case HuntPerk.PERK_TYPE.FASTER_CHEST_OPENING_30: return 0.7f;
            case HuntPerk.PERK_TYPE.FASTER_CHEST_OPENING_50: return 0.5f;
        }
        return 1f;
    }

    #endregion

    #region LEADERBOARD

    /// <summary>
    /// Adds the kills of today's hunted enemy to the player's score on today's leaderboard.
    /// </summary>
    public static void HuntedEnemyKilled(int count)
    {
        if (count <= 0 || GetTodaysEnemyToHunt() == PrefabManager.HERO_TYPE.NONE)
        {
            return;
        }
        string statistic = TodaysStatisticName();
        GetTodaysLeaderboard(1, leaderboard =>
        {
            int kills = count;
            foreach (PlayerLeaderboardEntry entry in leaderboard)
            {
                if (entry.PlayFabId == PlayerManagerCM.instance.PlayfabID)
                {
                    kills += entry.StatValue;
                }
            }
            UpdateUserStatisticsRequest request = new UpdateUserStatisticsRequest();
            request.UserStatistics = new Dictionary<string, int>();
            request.UserStatistics.Add(statistic, kills);
            PlayFabClientAPI.UpdateUserStatistics(request, result => Debug.Log("MonsterHunt - kills today: " + kills), OnPlayFabError);
        });
    }

    static void GetTodaysLeaderboard(int maxResults, Action<List<PlayerLeaderboardEntry>> onLeaderboard)
    {
        GetLeaderboardAroundCurrentUserRequest request = new GetLeaderboardAroundCurrentUserRequest();
        request.StatisticName = TodaysStatisticName();
        request.MaxResultsCount = maxResults;
        PlayFabClientAPI.GetLeaderboardAroundCurrentUser(request, result => onLeaderboard(result.Leaderboard), OnPlayFabError);
    }

    static void OnPlayFabError(PlayFabError error)
    {
        Debug.Log("MonsterHunt - Error: " + error.Error + " ErrorMessage: " + error.ErrorMessage);
    }

    #endregion

    #region WINDOW

    public void ShowMonsterHuntWindow()
    {
        gameObject.SetActive(true);
        EnemyToHunt_Text.text = PrefabManager.instance.GetEnemyNameByID(GetTodaysEnemyToHunt());
        Perk.PerkType = GetTodaysPerk();
        MyPosition_MonsterHunt.Rank_Text.text = "-";
        SetupPerkAvailability();
        GetTodaysLeaderboard(10, LeaderboardReceived);
    }

    /// <summary>
    /// Shows the places around the player; the player's own place decides whether the perk can
    /// be claimed.
    /// </summary>
    void LeaderboardReceived(List<PlayerLeaderboardEntry> leaderboard)
    {
        PrefabManager.instance.DestroyAllChildren(Entries_GO.transform);
        foreach (PlayerLeaderboardEntry entry in leaderboard)
        {
            MonsterHuntEntry row = PrefabManager.instance.CreateGameObject(PrefabManager.instance.MonsterHuntEntry_Prefab, Entries_GO.transform).GetComponent<MonsterHuntEntry>();
            row.Setup(entry);
            if (entry.PlayFabId == PlayerManagerCM.instance.PlayfabID)
            {
                myRank = entry.Position + 1;
                MyPosition_MonsterHunt.Setup(entry);
            }
        }
        SetupPerkAvailability();
    }

    public void SetupPerkAvailability()
    {
        if (HasPlayerPerkActivated())
        {
            Perk.SetPerkAsAlreadyClaimed();
        }
        else if (myRank > 0 && myRank <= PlayerManagerCM.instance.MonsterHuntTOPPlacesRewarded)
        {
            Perk.SetPerkAsClaimable();
        }
        else
        {
            Perk.SetPerkAsNotClaimable();
        }
    }

    #endregion
}

/// <summary>
/// One row of the monster hunt leaderboard.
/// </summary>
public class MonsterHuntEntry : MonoBehaviour
{
    public Text Rank_Text;
    public Text PlayerName_Text;
    public Text Kills_Text;

    public void Setup(PlayerLeaderboardEntry entry)
    {
        Rank_Text.text = (entry.Position + 1).ToString();
        PlayerName_Text.text = entry.DisplayName;
        Kills_Text.text = entry.StatValue.ToString();
    }
}
