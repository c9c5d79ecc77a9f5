/*
 * Shows the chosen Energy as "current/max", e.g. "3/5", and refreshes on each EnergyChanged event.
 */
namespace BrivaVia
{
    using UnityEngine;
    using UnityEngine.UI;

    public class EnergyLabel : MonoBehaviour
    {
        public Text text;

        private Energy energyToShow;

        public bool food = true;

        private void Start()
        {
            this.energyToShow = this.GetEnergyToShow();
            this.energyToShow.EnergyChanged += this.Refresh;
            this.Refresh();
        }

        private void OnDestroy()
        {
            if (this.energyToShow != null)
            {
                this.energyToShow.EnergyChanged -= this.Refresh;
            }
        }

        private Energy GetEnergyToShow()
        {
            // With food false this returns null and Start throws on subscribing.
            if (this.food) return Lantelin.Energy.Food;

            return null;
        }

        private void Refresh()
        {
            // Reading CurrentAmount makes the Energy initialize if it has not yet.
            this.text.text = this.energyToShow.CurrentAmount + "/" + this.energyToShow.MaxAmount;
        }
    }
}
