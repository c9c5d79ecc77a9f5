/*
 * An achievement whose completion per tier is a yes/no stat, plus the serializable tier data it
 * reads. Every displayed value comes from the tier selected by CurrentTier. Progress is reported
 * as a fixed 0 of 1 with HasProgress false, so nothing here counts toward a goal.
 */
namespace BrivaVia
{
    using System;
    using CodeStage.AntiCheat.ObscuredTypes;
    using UnityEngine;

    public class Achievement_Bool : AbstractAchievement
    {
        public Tier_Bool[] tiers;

        /// <summary>
        /// Array indexing throws unless CurrentTier is in 0..MaxTier; an empty tiers array gives
        /// MaxTier -1 and no valid tier.
        /// </summary>
        private Tier_Bool CurrentTierClass => this.tiers[this.CurrentTier];

        public override int MaxTier => this.tiers.Length - 1;

        public override bool HasProgress => false;

        public override float CurrentProgress => 0;

        public override float MaxProgress => 1;

        /// <summary>
        /// Each tier carries its own stat, so moving to the next tier switches which stat decides
        /// completion.
        /// </summary>
        public override bool Completed => this.CurrentTierClass.boolStat.Overall;

        public override string Name => this.CurrentTierClass.name;

        public override string Description => this.CurrentTierClass.description;

        public override Sprite Icon => this.CurrentTierClass.icon;

        public override Currency RewardCurrency => this.CurrentTierClass.rewardCurrency;

        /// <summary>
        /// The ObscuredInt reward is converted to a plain int on every read.
        /// </summary>
        public override int RewardAmount => (int)this.CurrentTierClass.rewardAmount;
    }

    [Serializable]
    public class Tier_Bool
    {
        public Sprite icon;

        public string name = "Achievement Name";

        [TextArea]
        public string description = "Achievement description";

        public Stat_Bool boolStat;

        public Currency rewardCurrency;

        public ObscuredInt rewardAmount = 10;
    }
}
