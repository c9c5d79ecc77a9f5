/*
 * Shows this panel or skips it to end the battle at once, depending on total equipment power.
 */
using UnityEngine;
using UnityEngine.UI;

using RenneRen.Managers;

public class DeathPanel : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SkipClicked()
    {
        CombatManager.instance.EndBattle(false);
        GUIManagerCM.instance.ShowVictoryEffect(false);
        gameObject.SetActive(false);
    }
    public void AdClicked()
    {

    }
    public void ReviveClicked()
    {

    }

    public void ShowPanel()
    {
        // Power below 30 shows the panel; power of 30 or more, such as 45, goes straight to
        // SkipClicked and the panel never appears.
        if (EquipManager.instance.EquipmentStats.TotalPower < 30)
        {
            gameObject.SetActive(true);
        }
        else
        {
            SkipClicked();
        }
    }
}
