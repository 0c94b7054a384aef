/*
 * Feature switches and variant numbers for the game. Some properties return fixed values. Others
 * read an object from Context under MDConsts.SETTINGS__CONTEXT_KEY and a settings key, return
 * false, 0 or null when nothing is stored, and otherwise cast it. Derived members build on these:
 * the challenge level variant comes from the version-2 variant number, and the two sleeping
 * getters decode one stored version number into a sleeping-time level and a work-capacity level.
 */
using BrataRen.Framework.Context;
using UnityEngine;

namespace BrataRen.MergeDragons
{
    public static class MergeDragonsAppConfig
    {
        public const string APPLICATION_ID_SERVOGRAM = "ANALYTICS_APPLICATION_ID_PLACEHOLDER";
        public const string APPLICATION_TOKEN_ADJUST = "ADJUST_APP_TOKEN_PLACEHOLDER";

        public static bool PREMIUM_LAND_ENABLED { get { return true; } }
        public static bool STARTER_PACK_ENABLED { get { return true; } }
        public static bool LOCAL_NOTIFICATIONS_ENABLED { get { return true; } }

        /// <summary>
        /// Reads the context twice, once to test for null and once to cast. The stored object must
        /// be a boxed bool, because any other type makes the cast throw. The same pattern and rule
        /// hold for the getters below, each with its own type.
        /// </summary>
        public static bool REWARDED_VIDEO_ENABLED
        {
            get
            {
                if (Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__REWARDED_VIDEO_ENABLED) != null)
                {
                    return (bool)Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__REWARDED_VIDEO_ENABLED);
                }
                else
                {
                    return false;
                }
            }
        }

        public static bool ALARM_BONUSES_ENABLED
        {
            get
            {
                if (Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__ALARM_BONUSES_ENABLED) != null)
                {
                    return (bool)Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__ALARM_BONUSES_ENABLED);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns null when no data is stored, so callers must handle null. A stored object of any
        /// other type makes the cast throw.
        /// </summary>
        public static ChaliceTestData CUSTOM_CHALICE_DATA
        {
            get
            {
                if (Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__CHALICE_DATA) != null)
                {
                    return (ChaliceTestData)Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__CHALICE_DATA);
                }
                else
                {
                    return null;
                }
            }
        }

        public static bool RETENTION_CHESTS_ENABLED { get { return true; } }
        public static bool DAILY_QUEST_ENABLED { get { return true; } }

        public static bool TIMED_BUNDLE_CHESTS_ENABLED
        {
            get
            {
                if (Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__TIMED_BUNDLES_ENABLED) != null)
                {
                    return (bool)Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__TIMED_BUNDLES_ENABLED);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns 0 when unset. The stored object must be a boxed int, because a boxed long or
        /// short fails the unboxing cast.
        /// </summary>
        public static int PREMIUM_TIMED_BUNDLE_CHESTS_STATE
        {
            get
            {
                if (Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__PREMIUM_TIMED_BUNDLE_CHESTS_STATE) != null)
                {
                    return (int)Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__PREMIUM_TIMED_BUNDLE_CHESTS_STATE);
                }
                else
                {
                    return 0;
                }
            }
        }

        public static bool CHALLENGE_LEVELS_ENABLED { get { return true; } }
        public static int PREMIUM_LAND_2_STATE { get { return 2; } }
        public static int PREMIUM_SHOP_2_STATE { get { return 1; } }
        /// <summary>
        /// With the variant fixed at 1, this is always true.
        /// </summary>
        public static bool CHALLENGE_LEVEL_VERSION_2_ACTIVE { get { return CHALLENGE_LEVEL_VERSION_2_VARIANT != 0; } }

        public static int CHALLENGE_LEVEL_VERSION_2_VARIANT
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Variant numbers count from 1 while the enum counts from 0. The fixed variant 1 gives
        /// (ChallengeLevelV2VariantID)(1 - 1), the enum's zero value. The Variant2_Normal branch is
        /// reached only when the variant number is 0.
        /// </summary>
        public static ChallengeLevelV2VariantID CHALLENGE_LEVEL_VARIANT
        {
            get
            {
                if (CHALLENGE_LEVEL_VERSION_2_ACTIVE)
                {
                    return (ChallengeLevelV2VariantID)(CHALLENGE_LEVEL_VERSION_2_VARIANT - 1);
                }
                else
                {
                    return ChallengeLevelV2VariantID.Variant2_Normal;
                }
            }
        }

        /// <summary>
        /// False when no sleeping version is stored, because the getter below then returns 0.
        /// </summary>
        public static bool IS_NEW_DRAGON_SLEEPING_ACTIVE { get { return DRAGON_SLEEPING_VERSION != 0; } }

        /// <summary>
        /// Versions 1 to 12 form a grid of three sleeping-time levels by four work-capacity levels.
        /// The sleeping level cycles with every version: (v - 1) mod 3 gives Low, Mid and High. For
        /// example, v = 8 gives 7 mod 3 = 1, which is Mid. Any other value, including 0 when
        /// nothing is stored, logs an error and falls back to High. Each comparison reads the
        /// context again.
        /// </summary>
        public static SleepingTimeData.SleepingTimeVariant GetSleepingTimeVariant()
        {
            if ((DRAGON_SLEEPING_VERSION == 1) || (DRAGON_SLEEPING_VERSION == 4) || (DRAGON_SLEEPING_VERSION == 7) || (DRAGON_SLEEPING_VERSION == 10))
            {
                return SleepingTimeData.SleepingTimeVariant.Low;
            }
            else if ((DRAGON_SLEEPING_VERSION == 2) || (DRAGON_SLEEPING_VERSION == 5) || (DRAGON_SLEEPING_VERSION == 8) || (DRAGON_SLEEPING_VERSION == 11))
            {
                return SleepingTimeData.SleepingTimeVariant.Mid;
            }
            else if ((DRAGON_SLEEPING_VERSION == 3) || (DRAGON_SLEEPING_VERSION == 6) || (DRAGON_SLEEPING_VERSION == 9) || (DRAGON_SLEEPING_VERSION == 12))
            {
                return SleepingTimeData.SleepingTimeVariant.High;
            }
            else
            {
                Debug.LogError("Sleeping time variant not defined for version: " + DRAGON_SLEEPING_VERSION);
                return SleepingTimeData.SleepingTimeVariant.High;
            }
        }

        /// <summary>
        /// Capacity steps once every three versions: (v - 1) / 3 gives VeryLow, Low, Mid and High.
        /// For example, v = 8 gives 7 / 3 = 2, which is Mid. Values outside 1 to 12, including an
        /// unset 0, log an error and fall back to Low, unlike the High fallback used for sleeping
        /// time.
        /// </summary>
        public static SleepingTimeData.WorkCapacityVariant GetWorkCapacityVariant()
        {
            if ((DRAGON_SLEEPING_VERSION == 1) || (DRAGON_SLEEPING_VERSION == 2) || (DRAGON_SLEEPING_VERSION == 3))
            {
                return SleepingTimeData.WorkCapacityVariant.VeryLow;
            }
            else if ((DRAGON_SLEEPING_VERSION == 4) || (DRAGON_SLEEPING_VERSION == 5) || (DRAGON_SLEEPING_VERSION == 6))
            {
                return SleepingTimeData.WorkCapacityVariant.Low;
            }
            else if ((DRAGON_SLEEPING_VERSION == 7) || (DRAGON_SLEEPING_VERSION == 8) || (DRAGON_SLEEPING_VERSION == 9))
            {
                return SleepingTimeData.WorkCapacityVariant.Mid;
            }
            else if ((DRAGON_SLEEPING_VERSION == 10) || (DRAGON_SLEEPING_VERSION == 11) || (DRAGON_SLEEPING_VERSION == 12))
            {
                return SleepingTimeData.WorkCapacityVariant.High;
            }
            else
            {
                Debug.LogError("Work capacity variant not defined for version: " + DRAGON_SLEEPING_VERSION);
                return SleepingTimeData.WorkCapacityVariant.Low;
            }
        }

        public static int DRAGON_SLEEPING_VERSION
        {
            get
            {
                if (Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__DRAGON_SLEEPING_VARIANT) != null)
                {
                    return (int)Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__DRAGON_SLEEPING_VARIANT);
                }
                else
                {
                    return 0;
                }
            }
        }

        public static int LOCKED_CHEST_MERGE_VERSION
        {
            get
            {
                if (Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__LOCKED_CHEST_MERGE_VARIANT) != null)
                {
                    return (int)Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__LOCKED_CHEST_MERGE_VARIANT);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// As with the two getters above, an unset key reads as 0 and the stored object must be a
        /// boxed int.
        /// </summary>
        public static int PURPLE_STARS_AB_TEST
        {
            get
            {
                if (Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__PURPLE_STAR_DROP_RATE) != null)
                {
                    return (int)Context.GetInstance().GetData(MDConsts.SETTINGS__CONTEXT_KEY, MDConsts.SETTINGS__KEY__PURPLE_STAR_DROP_RATE);
                }
                else
                {
                    return 0;
                }
            }
        }
    }
}
