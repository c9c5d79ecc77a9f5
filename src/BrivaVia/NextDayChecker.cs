/*
 * Records when a check last happened and reports whether the current time is at least a day past
 * it. The last check time is saved per GameObject name and loaded lazily the first time IsNextDay
 * runs.
 */
namespace BrivaVia
{
    using System;
    using UnityEngine;

    public class NextDayChecker : MonoBehaviour
    {
        /// <summary>
        /// Stays DateTime.MinValue when nothing has been saved.
        /// </summary>
        private DateTime lastCheck = DateTime.MinValue;

        private bool initialized = false;

        private void Initialize()
        {
            if (!this.initialized)
            {
                this.Load();
                this.initialized = true;
            }
        }

        public bool IsNextDay()
        {
            this.Initialize();
            return Lantelin.Utils.IsAtLeastNextDay(DateTime.Now, this.lastCheck);
        }

        /// <summary>
        /// Does not call Initialize, and the Load that runs later restores the same value this call
        /// saved.
        /// </summary>
        public void SetCheckAtNow()
        {
            this.lastCheck = DateTime.Now;
            this.Save();
        }

        private void Save()
        {
            // ToBinary keeps the DateTime kind, so FromBinary in Load restores it.
            Lantelin.Saver.Lantelin.Save<long>(this.lastCheck.ToBinary(), "NextTimeChecker.Day." + this.gameObject.name + ".lastCheck");
        }

        private void Load()
        {
            string saveKey = "NextTimeChecker.Day." + this.gameObject.name + ".lastCheck";
            if (Lantelin.Saver.Lantelin.Exists(saveKey))
            {
                this.lastCheck = DateTime.FromBinary(Lantelin.Saver.Lantelin.Load<long>(saveKey));
            }
        }
    }
}
