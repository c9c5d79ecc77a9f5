/*
 * Holds a fixed table of 85 buff definitions, five tiers for each of 17 effects, and looks them up
 * by enum value or by name. The private constructor fills Rows in the same order as the rowIds
 * enumeration, so a row is found by casting its enum value to an int and using that as the list
 * index. Callers get the table through Instance, which builds it on first use through a nested
 * holder class and shares it afterwards. The two GetRow overloads return BuffsRow, and the two
 * GetGenRow overloads return the same rows through the IGoogle2uRow interface. The string
 * overloads parse the name with Enum.Parse; when the name is rejected they log it and return null.
 */
using System.Collections.Generic;
 
namespace Google2u
{
    public sealed class Buffs : IGoogle2uDB
    {
        /// <summary>
        /// Row keys in table order. Each effect has a base row followed by UNCOMMON, RARE, EPIC and
        /// LEGENDARY variants. The implicit values 0 to 84 are the list indices that every lookup
        /// below uses. A new entry must go here and into Rows at the same position, or every later
        /// lookup shifts by one.
        /// </summary>
        public enum rowIds {
            LAST_STAND,
            LAST_STAND_UNCOMMON,
            LAST_STAND_RARE,
            LAST_STAND_EPIC,
            LAST_STAND_LEGENDARY,
            MORTAL_STRIKE,
            MORTAL_STRIKE_UNCOMMON,
            MORTAL_STRIKE_RARE,
            MORTAL_STRIKE_EPIC,
            MORTAL_STRIKE_LEGENDARY,
            STONESKIN,
            STONESKIN_UNCOMMON,
            STONESKIN_RARE,
            STONESKIN_EPIC,
            STONESKIN_LEGENDARY,
            TAUNT,
            TAUNT_UNCOMMON,
            TAUNT_RARE,
            TAUNT_EPIC,
            TAUNT_LEGENDARY,
            BLEED,
            BLEED_UNCOMMON,
            BLEED_RARE,
            BLEED_EPIC,
            BLEED_LEGENDARY,
            SPELL_REFLECTION,
            SPELL_REFLECTION_UNCOMMON,
            SPELL_REFLECTION_RARE,
            SPELL_REFLECTION_EPIC,
            SPELL_REFLECTION_LEGENDARY,
            FORTITUDE,
            FORTITUDE_UNCOMMON,
            FORTITUDE_RARE,
            FORTITUDE_EPIC,
            FORTITUDE_LEGENDARY,
            SERENITY,
            SERENITY_UNCOMMON,
            SERENITY_RARE,
            SERENITY_EPIC,
            SERENITY_LEGENDARY,
            SHADOW_PAIN,
            SHADOW_PAIN_UNCOMMON,
            SHADOW_PAIN_RARE,
            SHADOW_PAIN_EPIC,
            SHADOW_PAIN_LEGENDARY,
            REJUVENATION,
            REJUVENATION_UNCOMMON,
            REJUVENATION_RARE,
            REJUVENATION_EPIC,
            REJUVENATION_LEGENDARY,
            LAY_ON_HANDS,
            LAY_ON_HANDS_UNCOMMON,
            LAY_ON_HANDS_RARE,
            LAY_ON_HANDS_EPIC,
            LAY_ON_HANDS_LEGENDARY,
            CORRUPTION,
            CORRUPTION_UNCOMMON,
            CORRUPTION_RARE,
            CORRUPTION_EPIC,
            CORRUPTION_LEGENDARY,
            BURN,
            BURN_UNCOMMON,
            BURN_RARE,
            BURN_EPIC,
            BURN_LEGENDARY,
            NETHER_SURGE,
            NETHER_SURGE_UNCOMMON,
            NETHER_SURGE_RARE,
            NETHER_SURGE_EPIC,
            NETHER_SURGE_LEGENDARY,
            FREEZE,
            FREEZE_UNCOMMON,
            FREEZE_RARE,
            FREEZE_EPIC,
            FREEZE_LEGENDARY,
            MOLTEN_ARMOR,
            MOLTEN_ARMOR_UNCOMMON,
            MOLTEN_ARMOR_RARE,
            MOLTEN_ARMOR_EPIC,
            MOLTEN_ARMOR_LEGENDARY,
            MANA_SHIELD,
            MANA_SHIELD_UNCOMMON,
            MANA_SHIELD_RARE,
            MANA_SHIELD_EPIC,
            MANA_SHIELD_LEGENDARY,
         };
         
        /// <summary>
        /// The same 85 keys as text, in enum order, so rowNames[(int)id] matches id.ToString() as
        /// long as both lists stay aligned.
        /// </summary>
        public string[] rowNames = {
            "LAST_STAND",
            "LAST_STAND_UNCOMMON",
            "LAST_STAND_RARE",
            "LAST_STAND_EPIC",
            "LAST_STAND_LEGENDARY",
            "MORTAL_STRIKE",
            "MORTAL_STRIKE_UNCOMMON",
            "MORTAL_STRIKE_RARE",
            "MORTAL_STRIKE_EPIC",
            "MORTAL_STRIKE_LEGENDARY",
            "STONESKIN",
            "STONESKIN_UNCOMMON",
            "STONESKIN_RARE",
            "STONESKIN_EPIC",
            "STONESKIN_LEGENDARY",
            "TAUNT",
            "TAUNT_UNCOMMON",
            "TAUNT_RARE",
            "TAUNT_EPIC",
            "TAUNT_LEGENDARY",
            "BLEED",
            "BLEED_UNCOMMON",
            "BLEED_RARE",
            "BLEED_EPIC",
            "BLEED_LEGENDARY",
            "SPELL_REFLECTION",
            "SPELL_REFLECTION_UNCOMMON",
            "SPELL_REFLECTION_RARE",
            "SPELL_REFLECTION_EPIC",
            "SPELL_REFLECTION_LEGENDARY",
            "FORTITUDE",
            "FORTITUDE_UNCOMMON",
            "FORTITUDE_RARE",
            "FORTITUDE_EPIC",
            "FORTITUDE_LEGENDARY",
            "SERENITY",
            "SERENITY_UNCOMMON",
            "SERENITY_RARE",
            "SERENITY_EPIC",
            "SERENITY_LEGENDARY",
            "SHADOW_PAIN",
            "SHADOW_PAIN_UNCOMMON",
            "SHADOW_PAIN_RARE",
            "SHADOW_PAIN_EPIC",
            "SHADOW_PAIN_LEGENDARY",
            "REJUVENATION",
            "REJUVENATION_UNCOMMON",
            "REJUVENATION_RARE",
            "REJUVENATION_EPIC",
            "REJUVENATION_LEGENDARY",
            "LAY_ON_HANDS",
            "LAY_ON_HANDS_UNCOMMON",
            "LAY_ON_HANDS_RARE",
            "LAY_ON_HANDS_EPIC",
            "LAY_ON_HANDS_LEGENDARY",
            "CORRUPTION",
            "CORRUPTION_UNCOMMON",
            "CORRUPTION_RARE",
            "CORRUPTION_EPIC",
            "CORRUPTION_LEGENDARY",
            "BURN",
            "BURN_UNCOMMON",
            "BURN_RARE",
            "BURN_EPIC",
            "BURN_LEGENDARY",
            "NETHER_SURGE",
            "NETHER_SURGE_UNCOMMON",
            "NETHER_SURGE_RARE",
            "NETHER_SURGE_EPIC",
            "NETHER_SURGE_LEGENDARY",
            "FREEZE",
            "FREEZE_UNCOMMON",
            "FREEZE_RARE",
            "FREEZE_EPIC",
            "FREEZE_LEGENDARY",
            "MOLTEN_ARMOR",
            "MOLTEN_ARMOR_UNCOMMON",
            "MOLTEN_ARMOR_RARE",
            "MOLTEN_ARMOR_EPIC",
            "MOLTEN_ARMOR_LEGENDARY",
            "MANA_SHIELD",
            "MANA_SHIELD_UNCOMMON",
            "MANA_SHIELD_RARE",
            "MANA_SHIELD_EPIC",
            "MANA_SHIELD_LEGENDARY",
            };
            
         /// <summary>
         /// The constructor fills this list once. The int value of each rowIds member is its index
         /// here: (int)rowIds.TAUNT is 15, and Rows[15] is the TAUNT row. Entries must not be
         /// inserted, removed or reordered after construction, because every lookup relies on that
         /// index alignment.
         /// </summary>
         public List<BuffsRow> Rows = new List<BuffsRow>();
         /// <summary>
         /// Holds the single instance. Only Instance touches this class, so the Buffs constructor
         /// runs the first time Instance is read, not when Buffs itself is first referenced.
         /// </summary>
         private class NestedBuffs 
         {
            /// <summary>
            /// An explicit static constructor stops the C# compiler from marking the type
            /// beforefieldinit. As a result the instance field is initialized on first access to
            /// NestedBuffs, not at an earlier time the runtime chooses.
            /// </summary>
            static NestedBuffs() { }
            /// <summary>
            /// The runtime runs this type initializer once per application domain, so every caller
            /// shares one table and the 85 rows are built a single time.
            /// </summary>
            internal static readonly Buffs instance = new Buffs();
         }
         
         /// <summary>
         /// Private, so the table can only be built through the nested holder. Each Rows.Add passes
         /// eleven strings to BuffsRow in this order: the row key, the base effect key shared by
         /// all five tiers, a display name, five numeric values, a TRUE/FALSE flag, a longer text
         /// with %N and %S tokens, and a shorter text. Numbers and the flag are passed as strings
         /// here, for example "0.5" and "FALSE".
         /// </summary>
         private Buffs()
         {
             // Last Stand, indices 0 to 4. The first two numbers rise together through 45, 60, 85,
             // 110 and 135. The fourth number rises by 5 from 15 to 35. The third and fifth
             // numbers stay at 2 and 1 in every tier.
             Rows.Add(new BuffsRow("LAST_STAND",
"LAST_STAND",
"Last Stand",
"45",
"45",
"2",
"15",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               Rows.Add(new BuffsRow("LAST_STAND_UNCOMMON",
"LAST_STAND",
"Last Stand",
"60",
"60",
"2",
"20",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               Rows.Add(new BuffsRow("LAST_STAND_RARE",
"LAST_STAND",
"Last Stand",
"85",
"85",
"2",
"25",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               Rows.Add(new BuffsRow("LAST_STAND_EPIC",
"LAST_STAND",
"Last Stand",
"110",
"110",
"2",
"30",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               Rows.Add(new BuffsRow("LAST_STAND_LEGENDARY",
"LAST_STAND",
"Last Stand",
"135",
"135",
"2",
"35",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               // Mortal Strike tiers, indices 5 to 9, carry the FALSE flag. From UNCOMMON on, the
               // long text adds a defense reduction of 2, 4, 6 and 8 as literal digits rather than
               // as a token. Changing those amounts therefore means editing the text itself.
               Rows.Add(new BuffsRow("MORTAL_STRIKE",
"MORTAL_STRIKE",
"Mortal Strike",
"10",
"10",
"0.5",
"25",
"1",
"FALSE",
"Reduces the effectiveness of healing on the target by %N% for %S sec.",
"Reduces the effectiveness\\nof healing on the target"));
               Rows.Add(new BuffsRow("MORTAL_STRIKE_UNCOMMON",
"MORTAL_STRIKE",
"Mortal Strike",
"12",
"12",
"0.5",
"30",
"1",
"FALSE",
"Reduces the effectiveness of healing on the target by %N% and reduces target defense by 2 for %S sec.",
"Reduces the effectiveness\\nof healing on the target"));
               Rows.Add(new BuffsRow("MORTAL_STRIKE_RARE",
"MORTAL_STRIKE",
"Mortal Strike",
"14",
"14",
"0.5",
"35",
"1",
"FALSE",
"Reduces the effectiveness of healing on the target by %N% and reduces target defense by 4 for %S sec.",
"Reduces the effectiveness\\nof healing on the target"));
               Rows.Add(new BuffsRow("MORTAL_STRIKE_EPIC",
"MORTAL_STRIKE",
"Mortal Strike",
"16",
"16",
"0.5",
"40",
"1",
"FALSE",
"Reduces the effectiveness of healing on the target by %N% and reduces target defense by 6 for %S sec.",
"Reduces the effectiveness\\nof healing on the target"));
               Rows.Add(new BuffsRow("MORTAL_STRIKE_LEGENDARY",
"MORTAL_STRIKE",
"Mortal Strike",
"18",
"18",
"0.5",
"45",
"1",
"FALSE",
"Reduces the effectiveness of healing on the target by %N% and reduces target defense by 8 for %S sec.",
"Reduces the effectiveness\\nof healing on the target"));
               // Stoneskin's fourth number steps from 1 to 5, one per tier. Its first two numbers
               // step by 5 from 30 to 50.
               Rows.Add(new BuffsRow("STONESKIN",
"STONESKIN",
"Stoneskin",
"30",
"30",
"2",
"1",
"0.1",
"TRUE",
"Inreases your Defense by %N for %S seconds.",
"Inreases your Defense"));
               Rows.Add(new BuffsRow("STONESKIN_UNCOMMON",
"STONESKIN",
"Stoneskin",
"35",
"35",
"2",
"2",
"0.1",
"TRUE",
"Inreases your Defense by %N for %S seconds.",
"Inreases your Defense"));
               Rows.Add(new BuffsRow("STONESKIN_RARE",
"STONESKIN",
"Stoneskin",
"40",
"40",
"2",
"3",
"0.1",
"TRUE",
"Inreases your Defense by %N for %S seconds.",
"Inreases your Defense"));
               Rows.Add(new BuffsRow("STONESKIN_EPIC",
"STONESKIN",
"Stoneskin",
"45",
"45",
"2",
"4",
"0.1",
"TRUE",
"Inreases your Defense by %N for %S seconds.",
"Inreases your Defense"));
               Rows.Add(new BuffsRow("STONESKIN_LEGENDARY",
"STONESKIN",
"Stoneskin",
"50",
"50",
"2",
"5",
"0.1",
"TRUE",
"Inreases your Defense by %N for %S seconds.",
"Inreases your Defense"));
               // Taunt's fourth number goes 2, 3, 4, 6, 8, so the step grows from 1 to 2 at the
               // top two tiers. Its third number is 0.5 throughout.
               Rows.Add(new BuffsRow("TAUNT",
"TAUNT",
"Taunt",
"20",
"20",
"0.5",
"2",
"0.1",
"TRUE",
"All enemies are foced to attack this target and Defense is increased by %N. Lasts %S seconds. ",
"All enemies are foced \nto attack this target"));
               Rows.Add(new BuffsRow("TAUNT_UNCOMMON",
"TAUNT",
"Taunt",
"25",
"25",
"0.5",
"3",
"0.1",
"TRUE",
"All enemies are foced to attack this target and Defense is increased by %N. Lasts %S seconds. ",
"All enemies are foced \nto attack this target"));
               Rows.Add(new BuffsRow("TAUNT_RARE",
"TAUNT",
"Taunt",
"30",
"30",
"0.5",
"4",
"0.1",
"TRUE",
"All enemies are foced to attack this target and Defense is increased by %N. Lasts %S seconds. ",
"All enemies are foced \nto attack this target"));
               Rows.Add(new BuffsRow("TAUNT_EPIC",
"TAUNT",
"Taunt",
"35",
"35",
"0.5",
"6",
"0.1",
"TRUE",
"All enemies are foced to attack this target and Defense is increased by %N. Lasts %S seconds. ",
"All enemies are foced \nto attack this target"));
               Rows.Add(new BuffsRow("TAUNT_LEGENDARY",
"TAUNT",
"Taunt",
"40",
"40",
"0.5",
"8",
"0.1",
"TRUE",
"All enemies are foced to attack this target and Defense is increased by %N. Lasts %S seconds. ",
"All enemies are foced \nto attack this target"));
               // Bleed gives its first two numbers different values, 6 and 24, in all five tiers;
               // Shadow Pain, Rejuvenation, Corruption and Burn also split them. Only the fourth
               // number changes across Bleed's tiers: 3, 6, 9, 12, 15.
               Rows.Add(new BuffsRow("BLEED",
"BLEED",
"Bleed",
"6",
"24",
"1",
"3",
"0.25",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("BLEED_UNCOMMON",
"BLEED",
"Bleed",
"6",
"24",
"1",
"6",
"0.25",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("BLEED_RARE",
"BLEED",
"Bleed",
"6",
"24",
"1",
"9",
"0.25",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("BLEED_EPIC",
"BLEED",
"Bleed",
"6",
"24",
"1",
"12",
"0.25",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("BLEED_LEGENDARY",
"BLEED",
"Bleed",
"6",
"24",
"1",
"15",
"0.25",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               // Spell Reflection's display name is the single word SpellReflect. Its fourth
               // number is 1 in every tier and its texts contain no %N or %S token. Across tiers
               // only the first two numbers change, rising by 10 from 20 to 60.
               Rows.Add(new BuffsRow("SPELL_REFLECTION",
"SPELL_REFLECTION",
"SpellReflect",
"20",
"20",
"1",
"1",
"0.1",
"TRUE",
"Reflects any spell casted on this target back to the caster.",
"Reflects any spell casted on\nthis target back to the caster."));
               Rows.Add(new BuffsRow("SPELL_REFLECTION_UNCOMMON",
"SPELL_REFLECTION",
"SpellReflect",
"30",
"30",
"1",
"1",
"0.1",
"TRUE",
"Reflects any spell casted on this target back to the caster.",
"Reflects any spell casted on\nthis target back to the caster."));
               Rows.Add(new BuffsRow("SPELL_REFLECTION_RARE",
"SPELL_REFLECTION",
"SpellReflect",
"40",
"40",
"1",
"1",
"0.1",
"TRUE",
"Reflects any spell casted on this target back to the caster.",
"Reflects any spell casted on\nthis target back to the caster."));
               Rows.Add(new BuffsRow("SPELL_REFLECTION_EPIC",
"SPELL_REFLECTION",
"SpellReflect",
"50",
"50",
"1",
"1",
"0.1",
"TRUE",
"Reflects any spell casted on this target back to the caster.",
"Reflects any spell casted on\nthis target back to the caster."));
               Rows.Add(new BuffsRow("SPELL_REFLECTION_LEGENDARY",
"SPELL_REFLECTION",
"SpellReflect",
"60",
"60",
"1",
"1",
"0.1",
"TRUE",
"Reflects any spell casted on this target back to the caster.",
"Reflects any spell casted on\nthis target back to the caster."));
               // Fortitude uses the same texts as Last Stand, but its own key and name keep it
               // separate. Its first number rises by 20 from 100 to 180, and its fourth rises by 5
               // from 10 to 30.
               Rows.Add(new BuffsRow("FORTITUDE",
"FORTITUDE",
"Fortitude",
"100",
"100",
"2",
"10",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               Rows.Add(new BuffsRow("FORTITUDE_UNCOMMON",
"FORTITUDE",
"Fortitude",
"120",
"120",
"2",
"15",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               Rows.Add(new BuffsRow("FORTITUDE_RARE",
"FORTITUDE",
"Fortitude",
"140",
"140",
"2",
"20",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               Rows.Add(new BuffsRow("FORTITUDE_EPIC",
"FORTITUDE",
"Fortitude",
"160",
"140",
"2",
"25",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               Rows.Add(new BuffsRow("FORTITUDE_LEGENDARY",
"FORTITUDE",
"Fortitude",
"180",
"180",
"2",
"30",
"1",
"TRUE",
"Maximum health is increased by %N% for %S seconds.",
"Increases maximum health"));
               // Serenity's texts follow Mortal Strike's wording with "increases" in place of
               // "reduces", and its flag is TRUE. Its numbers rise by 5 per tier: the first two
               // from 60 to 80, the fourth from 25 to 45.
               Rows.Add(new BuffsRow("SERENITY",
"SERENITY",
"Serenity",
"60",
"60",
"1.5",
"25",
"1",
"TRUE",
"Increases the effectiveness of healing on the target by %N% for %S sec.",
"Increases the effectiveness\nof healing on the target"));
               Rows.Add(new BuffsRow("SERENITY_UNCOMMON",
"SERENITY",
"Serenity",
"65",
"65",
"1.5",
"30",
"1",
"TRUE",
"Increases the effectiveness of healing on the target by %N% for %S sec.",
"Increases the effectiveness\nof healing on the target"));
               Rows.Add(new BuffsRow("SERENITY_RARE",
"SERENITY",
"Serenity",
"70",
"70",
"1.5",
"35",
"1",
"TRUE",
"Increases the effectiveness of healing on the target by %N% for %S sec.",
"Increases the effectiveness\nof healing on the target"));
               Rows.Add(new BuffsRow("SERENITY_EPIC",
"SERENITY",
"Serenity",
"75",
"75",
"1.5",
"40",
"1",
"TRUE",
"Increases the effectiveness of healing on the target by %N% for %S sec.",
"Increases the effectiveness\nof healing on the target"));
               Rows.Add(new BuffsRow("SERENITY_LEGENDARY",
"SERENITY",
"Serenity",
"80",
"80",
"1.5",
"45",
"1",
"TRUE",
"Increases the effectiveness of healing on the target by %N% for %S sec.",
"Increases the effectiveness\nof healing on the target"));
               // Shadow Pain's long text includes an extra damage amount as literal digits: 20,
               // 30, 40, 50 and 60 by tier. The first two numbers stay at 3 and 15, and the fourth
               // rises by 2 from 4 to 12.
               Rows.Add(new BuffsRow("SHADOW_PAIN",
"SHADOW_PAIN",
"Shadow Pain",
"3",
"15",
"0.25",
"4",
"0.25",
"FALSE",
"Deals %N damage over %S seconds. Deals 20 damage when ends or is dispelled. ",
"Deals damage over time. Also deals\ndamage when ends or is dispelled "));
               Rows.Add(new BuffsRow("SHADOW_PAIN_UNCOMMON",
"SHADOW_PAIN",
"Shadow Pain",
"3",
"15",
"0.25",
"6",
"0.25",
"FALSE",
"Deals %N damage over %S seconds. Deals 30 damage when ends or is dispelled. ",
"Deals damage over time. Also deals\ndamage when ends or is dispelled "));
               Rows.Add(new BuffsRow("SHADOW_PAIN_RARE",
"SHADOW_PAIN",
"Shadow Pain",
"3",
"15",
"0.25",
"8",
"0.25",
"FALSE",
"Deals %N damage over %S seconds. Deals 40 damage when ends or is dispelled. ",
"Deals damage over time. Also deals\ndamage when ends or is dispelled "));
               Rows.Add(new BuffsRow("SHADOW_PAIN_EPIC",
"SHADOW_PAIN",
"Shadow Pain",
"3",
"15",
"0.25",
"10",
"0.25",
"FALSE",
"Deals %N damage over %S seconds. Deals 50 damage when ends or is dispelled. ",
"Deals damage over time. Also deals\ndamage when ends or is dispelled "));
               Rows.Add(new BuffsRow("SHADOW_PAIN_LEGENDARY",
"SHADOW_PAIN",
"Shadow Pain",
"3",
"15",
"0.25",
"12",
"0.25",
"FALSE",
"Deals %N damage over %S seconds. Deals 60 damage when ends or is dispelled.",
"Deals damage over time. Also deals\ndamage when ends or is dispelled "));
               // Rejuvenation uses Bleed's layout with 4 and 16 and a TRUE flag. Its fourth number
               // again goes 3, 6, 9, 12, 15.
               Rows.Add(new BuffsRow("REJUVENATION",
"REJUVENATION",
"Rejuvenation",
"4",
"16",
"1",
"3",
"0.25",
"TRUE",
"Heals target for %N over %S seconds.",
"Heals target for over time"));
               Rows.Add(new BuffsRow("REJUVENATION_UNCOMMON",
"REJUVENATION",
"Rejuvenation",
"4",
"16",
"1",
"6",
"0.25",
"TRUE",
"Heals target for %N over %S seconds.",
"Heals target for over time"));
               Rows.Add(new BuffsRow("REJUVENATION_RARE",
"REJUVENATION",
"Rejuvenation",
"4",
"16",
"1",
"9",
"0.25",
"TRUE",
"Heals target for %N over %S seconds.",
"Heals target for over time"));
               Rows.Add(new BuffsRow("REJUVENATION_EPIC",
"REJUVENATION",
"Rejuvenation",
"4",
"16",
"1",
"12",
"0.25",
"TRUE",
"Heals target for %N over %S seconds.",
"Heals target for over time"));
               Rows.Add(new BuffsRow("REJUVENATION_LEGENDARY",
"REJUVENATION",
"Rejuvenation",
"4",
"16",
"1",
"15",
"0.25",
"TRUE",
"Heals target for %N over %S seconds.",
"Heals target for over time"));
               // Lay on hands has a fourth number that rises by 3 from 3 to 15. Its third and
               // fifth numbers are 0.2 and 0.15 in every tier.
               Rows.Add(new BuffsRow("LAY_ON_HANDS",
"LAY_ON_HANDS",
"Lay on hands",
"15",
"15",
"0.2",
"3",
"0.15",
"TRUE",
"Target's Defense is increased by %N for %S seconds.",
"Heals target for over time"));
               Rows.Add(new BuffsRow("LAY_ON_HANDS_UNCOMMON",
"LAY_ON_HANDS",
"Lay on hands",
"17",
"17",
"0.2",
"6",
"0.15",
"TRUE",
"Target's Defense is increased by %N for %S seconds.",
"Heals target for over time"));
               Rows.Add(new BuffsRow("LAY_ON_HANDS_RARE",
"LAY_ON_HANDS",
"Lay on hands",
"19",
"19",
"0.2",
"9",
"0.15",
"TRUE",
"Target's Defense is increased by %N for %S seconds.",
"Heals target for over time"));
               Rows.Add(new BuffsRow("LAY_ON_HANDS_EPIC",
"LAY_ON_HANDS",
"Lay on hands",
"21",
"19",
"0.2",
"12",
"0.15",
"TRUE",
"Target's Defense is increased by %N for %S seconds.",
"Heals target for over time"));
               Rows.Add(new BuffsRow("LAY_ON_HANDS_LEGENDARY",
"LAY_ON_HANDS",
"Lay on hands",
"23",
"23",
"0.2",
"15",
"0.15",
"TRUE",
"Target's Defense is increased by %N for %S seconds.",
"Heals target for over time"));
               // Corruption keeps its first number at 3 while the second rises by 2 from 20 to 28.
               // From UNCOMMON on, its long text adds a defense reduction of 1, 3, 6 and 9 as
               // literal digits.
               Rows.Add(new BuffsRow("CORRUPTION",
"CORRUPTION",
"Corruption",
"3",
"20",
"0.5",
"6",
"0.5",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("CORRUPTION_UNCOMMON",
"CORRUPTION",
"Corruption",
"3",
"22",
"0.5",
"8",
"0.5",
"FALSE",
"Lowers enemy Defense by 1 and Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("CORRUPTION_RARE",
"CORRUPTION",
"Corruption",
"3",
"24",
"0.5",
"10",
"0.5",
"FALSE",
"Lowers enemy Defense by 3 and Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("CORRUPTION_EPIC",
"CORRUPTION",
"Corruption",
"3",
"26",
"0.5",
"12",
"0.5",
"FALSE",
"Lowers enemy Defense by 6 and Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("CORRUPTION_LEGENDARY",
"CORRUPTION",
"Corruption",
"3",
"28",
"0.5",
"14",
"0.5",
"FALSE",
"Lowers enemy Defense by 9 and Deals %N damage over %S seconds.",
"Deals damage over time"));
               // Burn keeps 4 and 12 in every tier, while its fourth number rises by 4 from 6 to
               // 22.
               Rows.Add(new BuffsRow("BURN",
"BURN",
"Burn",
"4",
"12",
"0.25",
"6",
"0.5",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("BURN_UNCOMMON",
"BURN",
"Burn",
"4",
"12",
"0.25",
"10",
"0.5",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("BURN_RARE",
"BURN",
"Burn",
"4",
"12",
"0.25",
"14",
"0.5",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("BURN_EPIC",
"BURN",
"Burn",
"4",
"12",
"0.25",
"18",
"0.5",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               Rows.Add(new BuffsRow("BURN_LEGENDARY",
"BURN",
"Burn",
"4",
"12",
"0.25",
"22",
"0.5",
"FALSE",
"Deals %N damage over %S seconds.",
"Deals damage over time"));
               // Nether Surge has 0 as its fifth number in every tier. Its fourth number goes 133,
               // 150, 166, 175, 195, uneven steps of 17, 16, 9 and 20.
               Rows.Add(new BuffsRow("NETHER_SURGE",
"NETHER_SURGE",
"Nether Surge",
"15",
"15",
"1",
"133",
"0",
"TRUE",
"Speed is increased to %N% for %S sec.",
"Increases speed"));
               Rows.Add(new BuffsRow("NETHER_SURGE_UNCOMMON",
"NETHER_SURGE",
"Nether Surge",
"18",
"18",
"1",
"150",
"0",
"TRUE",
"Speed is increased to %N% for %S sec.",
"Increases speed"));
               Rows.Add(new BuffsRow("NETHER_SURGE_RARE",
"NETHER_SURGE",
"Nether Surge",
"21",
"21",
"1",
"166",
"0",
"TRUE",
"Speed is increased to %N% for %S sec.",
"Increases speed"));
               Rows.Add(new BuffsRow("NETHER_SURGE_EPIC",
"NETHER_SURGE",
"Nether Surge",
"24",
"24",
"1",
"175",
"0",
"TRUE",
"Speed is increased to %N% for %S sec.",
"Increases speed"));
               Rows.Add(new BuffsRow("NETHER_SURGE_LEGENDARY",
"NETHER_SURGE",
"Nether Surge",
"27",
"27",
"1",
"195",
"0",
"TRUE",
"Speed is increased to %N% for %S sec.",
"Increases speed"));
               // Freeze is the only effect whose fourth number falls as the tier rises: 30, 24,
               // 18, 12, 6. Meanwhile its first two numbers rise by 2 from 10 to 18. Its fifth
               // number is 0.01 in every tier.
               Rows.Add(new BuffsRow("FREEZE",
"FREEZE",
"Freeze",
"10",
"10",
"0.25",
"30",
"0.01",
"FALSE",
"Speed is reduced to %N% for %S sec.",
"Reduces speed"));
               Rows.Add(new BuffsRow("FREEZE_UNCOMMON",
"FREEZE",
"Freeze",
"12",
"12",
"0.25",
"24",
"0.01",
"FALSE",
"Speed is reduced to %N% for %S sec.",
"Reduces speed"));
               Rows.Add(new BuffsRow("FREEZE_RARE",
"FREEZE",
"Freeze",
"14",
"14",
"0.25",
"18",
"0.01",
"FALSE",
"Speed is reduced to %N% for %S sec.",
"Reduces speed"));
               Rows.Add(new BuffsRow("FREEZE_EPIC",
"FREEZE",
"Freeze",
"16",
"16",
"0.25",
"12",
"0.01",
"FALSE",
"Speed is reduced to %N% for %S sec.",
"Reduces speed"));
               Rows.Add(new BuffsRow("FREEZE_LEGENDARY",
"FREEZE",
"Freeze",
"18",
"18",
"0.25",
"6",
"0.01",
"FALSE",
"Speed is reduced to %N% for %S sec.",
"Reduces speed"));
               // Molten Armor steps its first two numbers by 4, from 8 to 24, and its fourth by 5,
               // from 25 to 45.
               Rows.Add(new BuffsRow("MOLTEN_ARMOR",
"MOLTEN_ARMOR",
"Molten Armor",
"8",
"8",
"0.3",
"25",
"0.5",
"TRUE",
"Luck chance is increased by %N% for %S sec.",
"Increases luck"));
               Rows.Add(new BuffsRow("MOLTEN_ARMOR_UNCOMMON",
"MOLTEN_ARMOR",
"Molten Armor",
"12",
"12",
"0.3",
"30",
"0.5",
"TRUE",
"Luck chance is increased by %N% for %S sec.",
"Increases luck"));
               Rows.Add(new BuffsRow("MOLTEN_ARMOR_RARE",
"MOLTEN_ARMOR",
"Molten Armor",
"16",
"16",
"0.3",
"35",
"0.5",
"TRUE",
"Luck chance is increased by %N% for %S sec.",
"Increases luck"));
               Rows.Add(new BuffsRow("MOLTEN_ARMOR_EPIC",
"MOLTEN_ARMOR",
"Molten Armor",
"20",
"20",
"0.3",
"40",
"0.5",
"TRUE",
"Luck chance is increased by %N% for %S sec.",
"Increases luck"));
               Rows.Add(new BuffsRow("MOLTEN_ARMOR_LEGENDARY",
"MOLTEN_ARMOR",
"Molten Armor",
"24",
"24",
"0.3",
"45",
"0.5",
"TRUE",
"Luck chance is increased by %N% for %S sec.",
"Increases luck"));
               // Mana Shield is the last effect, so MANA_SHIELD_LEGENDARY sits at index 84, the
               // final rowIds value. Its first two numbers rise by 1 from 8 to 12, and its fourth
               // rises by 5 from 35 to 55.
               Rows.Add(new BuffsRow("MANA_SHIELD",
"MANA_SHIELD",
"Mana Shield",
"8",
"8",
"0.1",
"35",
"1",
"TRUE",
"All damage against you is reduced by %N% for %S sec. Also you will gain 1 mana each time you take damage.",
"Reduces damage taken and\ngives mana when damage is taken"));
               Rows.Add(new BuffsRow("MANA_SHIELD_UNCOMMON",
"MANA_SHIELD",
"Mana Shield",
"9",
"9",
"0.1",
"40",
"1",
"TRUE",
"All damage against you is reduced by %N% for %S sec. Also you will gain 1 mana each time you take damage.",
"Reduces damage taken and\ngives mana when damage is taken"));
               Rows.Add(new BuffsRow("MANA_SHIELD_RARE",
"MANA_SHIELD",
"Mana Shield",
"10",
"10",
"0.1",
"45",
"1",
"TRUE",
"All damage against you is reduced by %N% for %S sec. Also you will gain 1 mana each time you take damage.",
"Reduces damage taken and\ngives mana when damage is taken"));
               Rows.Add(new BuffsRow("MANA_SHIELD_EPIC",
"MANA_SHIELD",
"Mana Shield",
"11",
"11",
"0.1",
"50",
"1",
"TRUE",
"All damage against you is reduced by %N% for %S sec. Also you will gain 1 mana each time you take damage.",
"Reduces damage taken and\ngives mana when damage is taken"));
               Rows.Add(new BuffsRow("MANA_SHIELD_LEGENDARY",
"MANA_SHIELD",
"Mana Shield",
"12",
"12",
"0.1",
"55",
"1",
"TRUE",
"All damage against you is reduced by %N% for %S sec. Also you will gain 1 mana each time you take damage.",
"Reduces damage taken and\ngives mana when damage is taken"));
        }
        
         /// <summary>
         /// The entry point for all callers. The first read triggers NestedBuffs' initializer and
         /// so the 85-row build; every later read returns that same object.
         /// </summary>
         public static Buffs Instance    
         {
            get 
            {
               return NestedBuffs.instance;
            }
         }
    
        /// <summary>
        /// Looks up a row by name through the IGoogle2uRow interface. Enum.Parse is case-sensitive
        /// here, so "taunt" fails while "TAUNT" returns Rows[15]. A numeric string such as "15"
        /// also parses, to the value 15. A name that is not a member, an empty string or null makes
        /// Enum.Parse throw an ArgumentException subclass. That exception is caught, logged to
        /// Unity's console and turned into a null return, so callers must check for null.
        /// </summary>
        public IGoogle2uRow GetGenRow(string in_RowString)
        {
            IGoogle2uRow returnRow = null;
            try
            {
                // The cast turns the parsed enum value into the list index. This works only while
                // Rows keeps enum order.
                returnRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];    
            }
            catch(System.ArgumentException)
            {
                // The message names the rejected string, and the method still returns normally,
                // with null.
                UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }               
            return returnRow;
        }

        /// <summary>
        /// Looks up a row by enum value through the interface. It indexes Rows directly by the
        /// member's int value, with no parsing: rowIds.BLEED is 20, which yields the base Bleed
        /// row.
        /// </summary>
        public IGoogle2uRow GetGenRow(rowIds in_RowID)
        {
            IGoogle2uRow returnRow = null;  
            try
            {
                returnRow = Rows[(int)in_RowID];
            }
            catch(System.Collections.Generic.KeyNotFoundException e)
            {
                  UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return returnRow;
        }

        /// <summary>
        /// Typed counterpart of the enum overload of GetGenRow. It uses the same index arithmetic
        /// but returns a BuffsRow, so callers can use it without casting from the interface.
        /// </summary>
        public BuffsRow GetRow(rowIds in_RowID)
        {
            BuffsRow returnRow = null;  
            try
            {
                returnRow = Rows[(int)in_RowID];
            }
            catch(System.Collections.Generic.KeyNotFoundException e)
            {
                  UnityEngine.Debug.LogError(in_RowID + " not found: " + e.Message);
            }
            return returnRow;
        }
        
        /// <summary>
        /// Typed counterpart of the string overload of GetGenRow, with the same parsing rules. A
        /// valid name such as "FREEZE_RARE" gives Rows[72]. Any name Enum.Parse rejects is logged
        /// and yields null.
        /// </summary>
        public BuffsRow GetRow(string in_RowString)
        {
            BuffsRow returnRow = null;  
            try   
            {
               returnRow = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];    
            }
            catch(System.ArgumentException)
            {
                UnityEngine.Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
            }  
            return returnRow;
        }
    }
}
