/*
 * A tiered achievement driven by one float stat shared by all tiers; each tier only raises the
 * target. The current tier, chosen by CurrentTier, supplies the limit, texts, icon and reward, and
 * progress is the stat's overall value measured against that limit.
 */
namespace BrivaVia
{
    using System;
    using CodeStage.AntiCheat.ObscuredTypes;
    using UnityEngine;

    public class Achievement_Float : AbstractAchievement
    {
        public Stat_Float sourceStat;

        public Tier_Float[] tiers;

        /// <summary>
        /// Throws when CurrentTier is outside 0..tiers.Length-1.
        /// </summary>
        private Tier_Float CurrentTierClass => this.tiers[this.CurrentTier];

        public override int MaxTier => this.tiers.Length - 1;

        public override bool HasProgress => true;

        public override float CurrentProgress => this.sourceStat.Overall;

        public override float MaxProgress => this.CurrentTierClass.limit;

        /// <summary>
        /// Inclusive: with limit 1000 an overall value of exactly 1000 already counts as complete.
        /// </summary>
        public override bool Completed => this.sourceStat.Overall >= this.CurrentTierClass.limit;

        public override string Name => this.CurrentTierClass.name;

        public override string Description => this.CurrentTierClass.description;

        public override Sprite Icon => this.CurrentTierClass.icon;

        public override Currency RewardCurrency => this.CurrentTierClass.rewardCurrency;

        public override int RewardAmount => (int)this.CurrentTierClass.rewardAmount;
    }

    [Serializable]
    public class Tier_Float
    {
        public Sprite icon;

        public string name = "Achievement Name";

        [TextArea]
        public string description = "Achievement description";
        
        /// <summary>
        /// Target the shared stat must reach; stored as ObscuredFloat and read back as a float.
        /// </summary>
        public ObscuredFloat limit = 1000;

        public Currency rewardCurrency;

        public ObscuredInt rewardAmount = 10;
    }
}
