using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The single-player world map: the chapter overview of the single-player screen. A chapter
/// opens once the player's total power reaches its minimum.
/// </summary>
public class MainMap : MonoBehaviour
{
    /// <summary>
    /// The chapter views opened from the overview; all are closed when the overview shows.
    /// </summary>
    public List<GameObject> Chapters_GO = new List<GameObject>();

    /// <summary>
    /// Total power needed for chapter 1, 2, ... in the order of the Map_Chapter buttons.
    /// </summary>
    public List<int> ChapterMinPower = new List<int>();

    /// <summary>
    /// Builds every encounter of the map from the player's stored encounters, then uploads the three
    /// lists, as a chapter refresh does, so the encounters rolled here are the ones loaded next time.
    /// </summary>
    public void InitMap()
    {
        GUIManagerCM.instance.SinglePlayerMapWindow.LoadEncountersFromStrings();
        PlayfabManagerCM.instance.SaveDataToPlayfab("Singleplayer_Encounters_Info", PlayerManagerCM.instance.Singleplayer_Encounters_Info.Items_string);
        PlayfabManagerCM.instance.SaveDataToPlayfab("Singleplayer_Encounters_Rewards", PlayerManagerCM.instance.Singleplayer_Encounters_Rewards.Items_string);
        PlayfabManagerCM.instance.SaveDataToPlayfab("Singleplayer_Encounters_Enemies", PlayerManagerCM.instance.Singleplayer_Encounters_Enemies.Items_string);
        RefreshChapterUnlocks();
    }

    public void RefreshChapterUnlocks()
    {
        SingleplayerManager map = GUIManagerCM.instance.SinglePlayerMapWindow;
        Button[] chapters = { map.Map_Chapter_1, map.Map_Chapter_2, map.Map_Chapter_3, map.Map_Chapter_4, map.Map_Chapter_5, map.Map_Chapter_6 };
        int power = EquipManager.instance.EquipmentStats.TotalPower;

        for (int i = 0; i < chapters.Length && i < ChapterMinPower.Count; i++)
        {
            chapters[i].interactable = power >= ChapterMinPower[i];
        }
    }

    public void ShowMainMap()
    {
        GUIManagerCM.instance.SinglePlayerMapWindow.gameObject.SetActive(true);
        gameObject.SetActive(true);
        foreach (GameObject chapter in Chapters_GO)
        {
            chapter.SetActive(false);
        }
    }
}
