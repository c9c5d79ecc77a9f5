/*
 * Shows the amount of one currency in a UI Text and rewrites it each time that currency raises
 * CurrencyChanged. The currency is picked once in Start from the boolean flags, and the handler is
 * removed on destroy.
 */
namespace BrivaVia
{
    using UnityEngine;
    using UnityEngine.UI;

    public class CurrencyLabel : MonoBehaviour
    {
        public Text text;

        private Currency currencyToShow;

        /// <summary>
        /// Only the first true flag in the order gold, gems, food, coal, iron, silver, ruby counts.
        /// </summary>
        public bool gold;

        /// <summary>
        /// Gems is on by default, so turning on gold alone still shows gold because gold is checked
        /// first.
        /// </summary>
        public bool gems = true;

        public bool food;

        public bool coal;

        public bool iron;

        public bool silver;

        public bool ruby;

        private void Start()
        {
            // At least one flag must be true; with none set this gives null and the subscription
            // on the next line throws.
            this.currencyToShow = this.GetCurrencyToShow();
            this.currencyToShow.CurrencyChanged += this.Refresh;
            this.Refresh();
        }

        private void OnDestroy()
        {
            // Guards the case where Start never ran or found no currency.
            if (this.currencyToShow != null)
            {
                this.currencyToShow.CurrencyChanged -= this.Refresh;
            }
        }

        private Currency GetCurrencyToShow()
        {
            if (this.gold) return Lantelin.Currency.Gold;
            if (this.gems) return Lantelin.Currency.Gems;
            if (this.food) return Lantelin.Currency.Food;
            if (this.coal) return Lantelin.Currency.Coal;
            if (this.iron) return Lantelin.Currency.Iron;
            if (this.silver) return Lantelin.Currency.Silver;
            if (this.ruby) return Lantelin.Currency.Ruby;

            return null;
        }

        private void Refresh()
        {
            this.text.text = Lantelin.Utils.GetFormatedAmount(this.currencyToShow.Amount);
        }
    }
}
