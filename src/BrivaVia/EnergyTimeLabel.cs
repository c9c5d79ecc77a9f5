/*
 * Shows the countdown to the next energy unit, or "MAX" when full. It polls once a second instead
 * of listening for events because the remaining time changes continuously.
 */
namespace BrivaVia
{
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;

    public class EnergyTimeLabel : MonoBehaviour
    {
        public Text text;

        private Energy energyToShow;

        private bool done = false;

        public bool food = true;

        private void Start()
        {
            this.done = false;

            this.energyToShow = this.GetEnergyToShow();
            this.StartCoroutine(this.RefreshCoroutine());
        }

        private void OnDestroy()
        {
            // Ends the loop at its next check.
            this.done = true;
        }

        private Energy GetEnergyToShow()
        {
            if (this.food) return Lantelin.Energy.Food;

            return null;
        }

        private IEnumerator RefreshCoroutine()
        {
            while (!this.done)
            {
                // Below max, SecondsToReplenish is passed on as is, including -1 when the timer is
                // not running.
                if (energyToShow.CurrentAmount < energyToShow.MaxAmount)
                {
                    this.text.text = Lantelin.Utils.GetFormattedTime_Minutes(this.energyToShow.SecondsToReplenish);
                }
                else
                {
                    this.text.text = "MAX";
                }

                yield return new WaitForSeconds(1.0f);
            }
        }
    }
}
