/*
 * A central table of constants: unlock thresholds, store-page URIs, string tags for the store and
 * cloud-save analytics funnels, remote-settings keys, bundle and persistence IDs, test keys and
 * event cost tables. ContextInitializer writes the settings context name and two of its keys, and
 * MergeDragonsAppConfig reads that context under others. Because both sides refer to these
 * constants, changing a value here moves writer and reader together. Code that uses a literal
 * instead of the constant will no longer match.
 */
namespace BrataRen.MergeDragons
{
    public static class MDConsts
    {
        public const string EVENT_UNLOCK_LEVEL = "Level_Grove_1";

        public const int GACHA_UNLOCK_THRESHOLD = 40;
        public const int SHOP_UNLOCK_THRESHOLD = 70;

        public const float GEM_COST_PER_EVENT_CURRENCY_EVENT_OVER_OFFER = 0.15f;
        public const int NUMBER_OF_REWARDS_TO_UNLOCK_EVENT_OVER_OFFER = 3;


        #region General

        public const int RIGGED_VICTORY_MIN = 0;
        public const int RIGGED_VICTORY_MAX = 5;
        public const int RIGGED_VICTORY_SLOT = 4;

        public const string GOOGLE_PLAY_LINK = "market://details?id=com.brataren.mergedragons";
        public const string APPLE_STORE_LINK = "itms-apps://itunes.apple.com/app/id1208952944";

        #endregion

        #region Analytics keys

        /// <summary>
        /// Any comparison or record carries the string values, not the constant names. Keep the
        /// values stable even when a name changes. The premium land tags differ only by the
        /// suffixes 2, 2a and 2b.
        /// </summary>
        public const string STORE_TYPE__EGG = "egg_shop";
        public const string STORE_TYPE__IAP = "iap";
        public const string STORE_TYPE__BUILD = "build_shop";
        public const string STORE_TYPE__SHOP = "shop";
        public const string STORE_TYPE__PREMIUM_LAND = "premium_land";
        public const string STORE_TYPE__PREMIUM_LAND_2 = "premium_land_2";
        public const string STORE_TYPE__PREMIUM_LAND_2a = "premium_land_2a";
        public const string STORE_TYPE__PREMIUM_LAND_2b = "premium_land_2b";
        public const string STORE_TYPE__STARTER_PACK = "starter_pack";
        public const string STORE_TYPE__GACHA = "gacha";
        public const string STORE_TYPE__EVENT_TIMED_OFFER = "event_offer";
        public const string STORE_TYPE__TIMEDBUNDLECHEST = "timedbundlechest";

        /// <summary>
        /// Tags for steps of a store funnel. They are plain strings, so a misspelt literal
        /// elsewhere will not match them.
        /// </summary>
        public const string STORE_FUNNEL_EVENT_TYPE__STORE_OPEN = "storeOpen";
        public const string STORE_FUNNEL_EVENT_TYPE__ITEM_CLICKED = "itemClicked";
        public const string STORE_FUNNEL_EVENT_TYPE__CANCEL = "cancel";
        public const string STORE_FUNNEL_EVENT_TYPE__FAIL = "fail";
        public const string STORE_FUNNEL_EVENT_TYPE__SUCCESS = "success";
        public const string STORE_FUNNEL_EVENT_TYPE__ACHIEVE = "achieve";
        public const string STORE_FUNNEL_EVENT_TYPE__STARTER_PACK_CLICKED = "starterPackClicked";

        /// <summary>
        /// Several values differ from their names: GIFT_REWARDED is claim_gift and KEEP_LOCAL_SAVE
        /// is keep_current, for example. When tracing, search by value rather than by name.
        /// </summary>
        public const string CLOUD_FUNNEL_EVENT_TYPE__OPEN_SETTINGS = "open";
        public const string CLOUD_FUNNEL_EVENT_TYPE__FB_CONNECT = "connect";
        public const string CLOUD_FUNNEL_EVENT_TYPE__FB_SUCCESS = "fb_success";
        public const string CLOUD_FUNNEL_EVENT_TYPE__FB_FAIL = "fb_fail";
        public const string CLOUD_FUNNEL_EVENT_TYPE__CLOUD_SUCCESS = "cloud_success";
        public const string CLOUD_FUNNEL_EVENT_TYPE__CLOUD_FAIL = "cloud_fail";
        public const string CLOUD_FUNNEL_EVENT_TYPE__GIFT_REWARDED = "claim_gift";
        public const string CLOUD_FUNNEL_EVENT_TYPE__CLOUD_LOGOUT = "cloud_logout";
        public const string CLOUD_FUNNEL_EVENT_TYPE__CLOUD_DEACTIVATE = "deactivate";
        public const string CLOUD_FUNNEL_EVENT_TYPE__REMOTE_SAVE_FOUND = "save_found";
        public const string CLOUD_FUNNEL_EVENT_TYPE__RETRIEVE_REMOTE_SAVE = "retrieve_save";
        public const string CLOUD_FUNNEL_EVENT_TYPE__RETRIEVE_REMOTE_SAVE_CONFIRM = "retrieve_save_confirm";
        public const string CLOUD_FUNNEL_EVENT_TYPE__RETRIEVE_REMOTE_SAVE_CONFIRM2 = "retrieve_save_confirm2";
        public const string CLOUD_FUNNEL_EVENT_TYPE__RETRIEVE_REMOTE_SAVE_CANCEL = "retrieve_save_cancel";
        public const string CLOUD_FUNNEL_EVENT_TYPE__RETRIEVE_REMOTE_SAVE_CANCEL2 = "retrieve_save_cancel2";
        public const string CLOUD_FUNNEL_EVENT_TYPE__RETRIEVE_REMOTE_SUCCESS = "retrieve_success";
        public const string CLOUD_FUNNEL_EVENT_TYPE__RETRIEVE_REMOTE_FAIL = "retrieve_fail";
        public const string CLOUD_FUNNEL_EVENT_TYPE__KEEP_LOCAL_SAVE = "keep_current";
        public const string CLOUD_FUNNEL_EVENT_TYPE__UPLOAD_LOCAL_TO_REMOTE = "upload_save";
        public const string CLOUD_FUNNEL_EVENT_TYPE__UPLOAD_LOCAL_TO_REMOTE_CONFIRM = "upload_save_confirm";
        public const string CLOUD_FUNNEL_EVENT_TYPE__UPLOAD_LOCAL_TO_REMOTE_CANCEL = "upload_save_cancel";
        public const string CLOUD_FUNNEL_EVENT_TYPE__DONT_UPLOAD_LOCAL_TO_REMOTE = "dont_upload";
		/// <summary>
		/// Screen tags are a separate set from the event tags above. The map tag has no cloud
		/// prefix.
		/// </summary>
		public const string CLOUD_FUNNEL_SCREEN__MAP = "map";
        public const string CLOUD_FUNNEL_SCREEN__SETTINGS = "cloud_settings";
        public const string CLOUD_FUNNEL_SCREEN__SAVE_FOUND = "cloud_save_found";
        public const string CLOUD_FUNNEL_SCREEN__UPLOAD_CHOICE = "cloud_upload_choice";

        #endregion

        #region Remote Settings

        /// <summary>
        /// Every MergeDragonsAppConfig getter that reads a setting looks in this context. When its
        /// key holds nothing, the getter falls back to a default of false, 0 or null.
        /// </summary>
        public const string SETTINGS__CONTEXT_KEY = "mdsettingsctx";

        /// <summary>
        /// The settings keys share the sttg/ prefix. Each reader casts the stored object to one
        /// fixed type (bool, int or ChaliceTestData). A value written under a key must be boxed as
        /// exactly that type, or the cast throws InvalidCastException.
        /// </summary>
        public const string SETTINGS__KEY__IAP_VERIFICATION_POLICY = "sttg/iapvpolicy";
        public const string SETTINGS__KEY__IAP_ACTIVE_ITEMS_FILTER_ENABLED = "sttg/iapitemfilterenabled";
        public const string SETTINGS__KEY__IAP_ACTIVE_ITEMS_LIST = "sttg/iapactiveilist";
        public const string SETTINGS__KEY__STARTER_PACK_ENABLED = "sttg/starterpackenabled";
        public const string SETTINGS__KEY__PREMIUM_LAND_ENABLED = "sttg/premiumlandenabled";
        public const string SETTINGS__KEY__LOCAL_NOTIF_ENABLED = "sttg/localnotifenabled";
        public const string SETTINGS__KEY__REWARDED_VIDEO_ENABLED = "sttg/rewardedenabled";
        public const string SETTINGS__KEY__CHALICE_DATA = "sttg/chalicedata";
        public const string SETTINGS__KEY__ALARM_BONUSES_ENABLED = "sttg/alarmbonusenabled";
        public const string SETTINGS__KEY__RETENTION_CHESTS_ENABLED = "sttg/retentionchestsenabled";
        public const string SETTINGS__KEY__QUEST_ENABLED = "sttg/questenabled";
        public const string SETTINGS__KEY__TIMED_BUNDLES_ENABLED = "sttg/timedchestbundlesenabled";
        /// <summary>
        /// Keys ending in STATE, VARIANT or RATE are read as ints with a default of 0, not as
        /// bools.
        /// </summary>
        public const string SETTINGS__KEY__PREMIUM_TIMED_BUNDLE_CHESTS_STATE = "sttg/premiumtimedbundlecheststate";
        public const string SETTINGS__KEY__CHALLENGE_LEVELS_ENABLED = "sttg/challengelevelsenabled";
        public const string SETTINGS__KEY__PREMIUM_LAND_2_STATE = "sttg/premiumland2state";
        public const string SETTINGS__KEY__PREMIUM_SHOP_2_STATE = "sttg/premiumshop2state";
        public const string SETTINGS__KEY__CHALLENGE_LEVEL_2_VARIANT = "sttg/challengeversion2";
        public const string SETTINGS__KEY__DRAGON_SLEEPING_VARIANT = "sttg/dragonsleepingversion";
        public const string SETTINGS__KEY__LOCKED_CHEST_MERGE_VARIANT = "sttg/lockedchestmerge";
        public const string SETTINGS__KEY__PURPLE_STAR_DROP_RATE = "sttg/purplestardroprate";

        /// <summary>
        /// Kept apart from the feature switches above, with a key of its own.
        /// </summary>
        public const string SETTINGS__KEY__INITIAL_GEM_AMOUNT = "sttg/initialgemamount";

        #endregion

        #region Bundles

        public const string PERSISTENCY_KEY__BUNDLE_STATUS_KEY_PREFIX = "bundlestatus/";

        public const string BUNDLE__STARTER_PACK__ID = "starter_pack_bundle";
        public const string BUNDLE__STARTER_PACK__PREMIUM_PACK_ID = "starter_pack";
        public const string BUNDLE__STARTER_PACK_EXPIRED__ID = "starter_pack_expired_bundle";

        public const string BUNDLE__STARTER_PACK_GOLDCHEST__ID = "starter_pack_goldchest_bundle";

        /// <summary>
        /// The nine timed bundle IDs follow one pattern, TimedBundleChest_ followed by 1 to 9. The
        /// remote test ID follows a different, lower-case pattern.
        /// </summary>
        public const string BUNDLE__TIMED_BUNDLE_1__ID = "TimedBundleChest_1";
        public const string BUNDLE__TIMED_BUNDLE_2__ID = "TimedBundleChest_2";
        public const string BUNDLE__TIMED_BUNDLE_3__ID = "TimedBundleChest_3";
        public const string BUNDLE__TIMED_BUNDLE_4__ID = "TimedBundleChest_4";
        public const string BUNDLE__TIMED_BUNDLE_5__ID = "TimedBundleChest_5";
        public const string BUNDLE__TIMED_BUNDLE_6__ID = "TimedBundleChest_6";
        public const string BUNDLE__TIMED_BUNDLE_7__ID = "TimedBundleChest_7";
        public const string BUNDLE__TIMED_BUNDLE_8__ID = "TimedBundleChest_8";
        public const string BUNDLE__TIMED_BUNDLE_9__ID = "TimedBundleChest_9";
        public const string BUNDLE__TIMED_REMOTE_TEST_ID = "remotetimedbundle_test";

        public const string BUNDLE__PREMIUM_BUNDLE_TEST__ID = "PremiumBundleTest_1";

        #endregion

        #region Persistency Keys

        public const string PERSISTENCY_KEY__TIMER_MANAGER_DATA = "md__timermanager";

        #endregion

        #region AB Test Definitions/Keys

        /// <summary>
        /// These keys pair by feature with the settings keys above but use a different naming
        /// scheme and no prefix. Match them by value; the locked-chest key, for example, has a
        /// value that begins with local_.
        /// </summary>
        public const string AB_TEST_KEY__STARTER_PACK_ENABLED = "sp_enabled";
        public const string AB_TEST_KEY__PREMIUM_LAND_ENABLED = "pl_enabled";
        public const string AB_TEST_KEY__LOCAL_NOTIF_ENABLED = "ln_enabled";
        public const string AB_TEST_KEY__REWARDED_VIDEO_ENABLED = "rv_enabled";
        public const string AB_TEST_KEY__CHALICE_DATA = "chalice_data";
        public const string AB_TEST_KEY__ALARM_BONUSES_ENABLED = "abonus_enabled";
        public const string AB_TEST_KEY__RETENTION_CHESTS_ENABLED = "retention_chests_enabled";
        public const string AB_TEST_KEY__QUEST_ENABLED = "dq_enabled";
        public const string AB_TEST_KEY__TIMED_BUNDLES_ENABLED = "timed_bundle_chests_enabled";
        public const string AB_TEST_KEY__PREMIUM_TIMED_BUNDLE_CHESTS_STATE = "premium_timed_bundle_chests_state";
        public const string AB_TEST_KEY__CHALLENGE_LEVELS_ENABLED = "challenge_levels_enabled";
        public const string AB_TEST_KEY__PREMIUM_LAND_2_STATE = "premium_land_2_state";
        public const string AB_TEST_KEY__PREMIUM_SHOP_2_STATE = "premium_shop_2_state";
        public const string AB_TEST_KEY__CHALLENGE_VERSION_2 = "challenge_version_2";
        public const string AB_TEST_KEY__DRAGON_SLEEPING_VARIANT = "dragon_sleeping_variant";
        public const string AB_TEST_KEY__LOCKED_CHEST_MERGE_VARIANT = "local_chest_merge_variant";
        public const string AB_TEST_KEY__PURPLE_STAR_DROP_RATE = "purple_star_drop_rate";

        public const string AB_TEST_KEY__INITIAL_GEM_AMOUNT = "initial_gem_amount";

        /// <summary>
        /// A tag value named as the default.
        /// </summary>
        public const string TAG_FIELD_DEFAULT = "default";

        public const string IAP_AB_TEST_DATA_KEY = "iap_tags";

        #endregion

        #region Event Related Constants

        /// <summary>
        /// Each cost doubles the previous one, 10 × 2^n for n from 0 to 5, so the sixth and last
        /// entry is 320. An index of 6 or more throws IndexOutOfRangeException. The field is
        /// readonly but the array elements are not, so writing an element changes it for every
        /// reader.
        /// </summary>
        public static readonly int[] EVENT_DOUBLE_SPIN_COSTS = { 10, 20, 40, 80, 160, 320 };

        /// <summary>
        /// Both spinner tables have six entries and start at 0, so index 0 costs nothing. The same
        /// bounds and element-mutability rules apply as for the double-spin costs.
        /// </summary>
        public static readonly int[] CHALLENGE_SPINNER_1_COSTS = { 0, 3, 5, 7, 10, 12 };
        public static readonly int[] CHALLENGE_SPINNER_2_COSTS = { 0, 10, 20, 30, 40, 50 };

        #endregion
    }
}
