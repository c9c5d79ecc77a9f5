/*
 * A persistent counter that refills over time through a named timer kept by Lantelin.Timer. Every
 * public access first runs Initialize, which loads the saved amount and looks up or registers the
 * timer. The setter clamps, saves, and starts or stops the timer depending on whether the amount
 * is below MaxAmount. Each timer tick adds as many units as are ready, up to the max. Timer and
 * save keys are built from the GameObject name, so two objects with the same name share them.
 */
namespace BrivaVia
{
    using System;
    using UnityEngine;

    public class Energy : MonoBehaviour
    {
        /// <summary>
        /// Marks when refilling stops, but the setter itself does not cap values above it.
        /// </summary>
        public int MaxAmount = 5;

        /// <summary>
        /// Used only when no saved amount exists.
        /// </summary>
        public int startingAmount = 5;

        private int currentAmount;

        public TimerSpan replenishDuration;

        private TimerAction replenishAction = null;

        /// <summary>
        /// Makes Initialize run once, so ActionReady gets only one handler.
        /// </summary>
        bool initialized = false;

        #region Events
        public event Action EnergyChanged;
        #endregion

        public int CurrentAmount
        {
            get
            {
                this.Initialize();

                return this.currentAmount;
            }
            set
            {
                this.Initialize();

                // Negative values become 0; setting the same value again skips saving, timer
                // changes and the event.
                var amount = Mathf.Max(0, value);
                if (this.currentAmount != amount)
                {
                    this.currentAmount = amount;

                    this.Save();

                    // Once the amount is below max, the timer must run so energy comes back.
                    if (this.currentAmount < this.MaxAmount && !Lantelin.Timer.IsTimerRunning(this.replenishAction))
                    {
                        Lantelin.Timer.StartTimer(this.replenishAction);
                    }

                    if (this.currentAmount >= this.MaxAmount && Lantelin.Timer.IsTimerRunning(this.replenishAction))
                    {
                        Lantelin.Timer.StopTimer(this.replenishAction);
                    }

                    if (this.EnergyChanged != null)
                    {
                        this.EnergyChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Load writes the field directly rather than through the setter, so loading neither saves
        /// nor raises EnergyChanged.
        /// </summary>
        private void Initialize()
        {
            if (!this.initialized)
            {
                this.Load();

                // A timer already registered under this name is reused as it stands, whether or
                // not it is running.
                if (Lantelin.Timer.ExistsTimer("Energy." + this.gameObject.name))
                {
                    this.replenishAction = Lantelin.Timer.GetTimer("Energy." + this.gameObject.name);
                }
                else
                {
                    this.replenishAction = Lantelin.Timer.RegisterTimer("Energy." + this.gameObject.name, this.replenishDuration);

                    // A newly registered timer starts only when the loaded amount is below
                    // MaxAmount.
                    if (this.currentAmount < MaxAmount)
                        Lantelin.Timer.StartTimer(this.replenishAction);
                }

                this.replenishAction.ActionReady += this.EnergyReplenished;

                this.initialized = true;
            }
        }    

        public int SecondsToReplenish
        {
            get
            {
                this.Initialize();

                if (this.replenishAction.IsRunning)
                {
                    return this.replenishAction.GetRemainingSecondsToAction();
                }
                else
                {
                    // -1 means no refill is pending.
                    return -1;
                }
            }
        }

        private void Start()
        {
            this.Initialize();
        }

        private void OnDestroy()
        {
            // replenishAction is set only by Initialize, so unsubscribing before it ran would
            // dereference null.
            if (this.initialized)
            {
                this.replenishAction.ActionReady -= this.EnergyReplenished;
            }
        }

        private void EnergyReplenished(int readyCount)
        {
            // Caps the gain at the missing amount, e.g. 3 of 5 with 4 ready gives Min(4, 2) = 2,
            // reaching 5, and the setter then stops the timer.
            var replenished = Mathf.Min(readyCount, this.MaxAmount - this.CurrentAmount);
            this.CurrentAmount += replenished;
        }

        private void Save()
        {
            Lantelin.Saver.Lantelin.Save<int>(this.CurrentAmount, "Energy." + this.gameObject.name + ".currentAmount");
        }

        private void Load()
        {
            string amountKey = "Energy." + this.gameObject.name + ".currentAmount";
            if (Lantelin.Saver.Lantelin.Exists(amountKey))
            {
                this.currentAmount = Lantelin.Saver.Lantelin.Load<int>(amountKey);
            }
            else
            {
                this.currentAmount = this.startingAmount;
            }
        }
    }
}
