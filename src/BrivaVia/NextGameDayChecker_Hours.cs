/*
 * Splits each local calendar day into blocks of gameDayHours hours and remembers the end of the
 * block in which the last check was made. IsNextGameDay is true once the current time passes that
 * saved boundary, and SetCheckAtNow then moves the boundary to the end of the current block. The
 * boundary is saved per GameObject name and loaded lazily by Initialize.
 */
namespace BrivaVia
{
    using System;
    using UnityEngine;

    /// <summary>
    /// Next day is counted by checkig whether the Hour changed.
    /// </summary>
    public class NextGameDayChecker_Hours : MonoBehaviour
    {
        /// <summary>
        /// Must be non-zero, or the modulo in GetLatestGameDayStart throws.
        /// </summary>
        public int gameDayHours = 8;

        DateTime nextGameDay;

        bool initialized = false;

        private void Initialize()
        {
            if (!this.initialized)
            {
                this.initialized = true;

                // With nothing saved the boundary is the start of the current block, already in
                // the past, so the first check reports a new game day.
                this.nextGameDay = this.GetLatestGameDayStart();

                this.Load();
            }
        }

        public bool IsNextGameDay()
        {
            this.Initialize();

            // Strictly later: at exactly the boundary this is still false.
            return DateTime.Compare(DateTime.Now, this.nextGameDay) > 0;
        }

        public void SetCheckAtNow()
        {
            // SetCheckAtNow and GetSecondToNextGameDay skip Initialize; before it runs,
            // nextGameDay is DateTime.MinValue, so this check passes.
            if (DateTime.Compare(DateTime.Now, this.nextGameDay) > 0)
            {
                // With 8-hour days at 13:20 the block starts at 08:00, so the new boundary is
                // 16:00.
                this.nextGameDay = this.GetLatestGameDayStart().Add(new TimeSpan(this.gameDayHours, 0, 0));

                this.Save();
            }
        }

        DateTime GetLatestGameDayStart()
        {
            // With 5 hours, for instance, blocks start at 0, 5, 10, 15, 20, and the last boundary
            // falls at 01:00 the next day.
            if (24 % this.gameDayHours != 0)
                Debug.LogWarning("GameDay length (" + gameDayHours + "h) is not whole fraction of a day(24h). Game days will not be calculated properly!");

            var now = DateTime.Now;
            // Integer division rounds down to the block start, e.g. 13 / 8 * 8 = 8.
            var gameDayStartHour = (now.Hour / this.gameDayHours) * gameDayHours;
            return new DateTime(now.Year, now.Month, now.Day, gameDayStartHour, 0, 0);
        }

        public int GetSecondToNextGameDay()
        {
            if (DateTime.Compare(DateTime.Now, this.nextGameDay) > 0) return 0;

            // The cast truncates fractional seconds.
            return (int)this.nextGameDay.Subtract(DateTime.Now).TotalSeconds;
        }
        
        private void Save()
        {
            Lantelin.Saver.Lantelin.Save<long>(this.nextGameDay.ToBinary(), "NextGameDayChecker_Hours." + this.gameObject.name + ".nextGameDay");
        }

        private void Load()
        {
            string saveKey = "NextGameDayChecker_Hours." + this.gameObject.name + ".nextGameDay";
            if (Lantelin.Saver.Lantelin.Exists(saveKey))
            {
                this.nextGameDay = DateTime.FromBinary(Lantelin.Saver.Lantelin.Load<long>(saveKey));
            }
        }
    }
}
