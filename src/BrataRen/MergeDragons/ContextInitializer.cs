/*
 * Seeds startup configuration in a single fluent builder chain. Each BeginContext names a context,
 * the PutData calls after it store keyed values under that name, and EndContext closes it. The
 * values cover analytics identifiers and per-event tokens, the test policy, the backend adapter
 * and its module types, code-redemption handlers, a social profile flag and remote-settings
 * defaults. The last block writes into the MDConsts settings context, which is the same context
 * that MergeDragonsAppConfig reads back through Context.GetInstance().
 */
using System.Collections.Generic;
using BrataRen.Framework.Context;
using BrataRen.Framework.GGAnalytics.SDK;
using BrataRen.Framework.Services.ABTest;
using BrataRen.Framework.Services.CRMService;
using BrataRen.Framework.Services.GameBackend.LiveEvent;
using BrataRen.Framework.Services.GameBackend.Persistency;
using BrataRen.Framework.Services.GameBackend.Leaderboard;
using BrataRen.Framework.Services.GameBackend.PushNotification;

namespace BrataRen.MergeDragons
{
    public static class ContextInitializer
    {
        public static void Initialize()
        {
            // Starts empty and is passed as the analytics payload extras. Each entry maps a name
            // to a function that produces a string when it is invoked.
            Dictionary<string, System.Func<string>> purchaseAnalyticsPayloadExtras = new Dictionary<string, System.Func<string>>();

            ContextBuilder.Create()

            .BeginContext("ctx/common")
                .PutData("shared_s", "SHARED_SECRET_PLACEHOLDER", false)
            .EndContext()

            .BeginContext("AnalyticsService")
            .PutData("ApplicationId", MergeDragonsAppConfig.APPLICATION_ID_SERVOGRAM)
            .PutData("AdjustAppToken", MergeDragonsAppConfig.APPLICATION_TOKEN_ADJUST)
            .PutData("BufferType", BufferType.ASYNC)
            .PutData("AdjustAttributionEventToken", "...")
            .PutData("AdjustRevenueEventToken", "ADJUST_REVENUE_EVENT_TOKEN_PLACEHOLDER")
            .PutData("AdjustCustomEventTokenMap", new Dictionary<string, string>() {
                { "event_day_7", "ADJUST_EVENT_TOKEN_DAY_7_PLACEHOLDER" },
                { "event_day_30", "ADJUST_EVENT_TOKEN_DAY_30_PLACEHOLDER" },
                { "event_first_purchase", "ADJUST_EVENT_TOKEN_FIRST_PURCHASE_PLACEHOLDER" },
                { "event_level_1_complete", "ADJUST_EVENT_TOKEN_LEVEL_1_PLACEHOLDER" },
                { "event_level_5_complete", "ADJUST_EVENT_TOKEN_LEVEL_5_PLACEHOLDER" },
                { "event_level_10_complete", "ADJUST_EVENT_TOKEN_LEVEL_10_PLACEHOLDER" },
                { "event_level_20_complete", "ADJUST_EVENT_TOKEN_LEVEL_20_PLACEHOLDER" },
                { "event_level_30_complete", "ADJUST_EVENT_TOKEN_LEVEL_30_PLACEHOLDER" },
                { "event_level_100_complete", "ADJUST_EVENT_TOKEN_LEVEL_100_PLACEHOLDER" },
                { "event_home_unlocked", "ADJUST_EVENT_TOKEN_HOME_UNLOCK_PLACEHOLDER" }
            })
            .PutData("PayloadExtras", purchaseAnalyticsPayloadExtras)
        .EndContext()

        .BeginContext("ctx/abservice")
            .PutData("testimplementationpolicy", EnumTestImplPolicy.WEAK)
        .EndContext()

        .BeginContext("ctx/gamebackend")
            .PutData("gameBackendAdapter", "Gamesparks")
            .PutData("enabledModules", new List<System.Type> {
                typeof(PersistencyGBSModule),
                typeof(LiveEventGBSModule),
                typeof(LeaderboardGBSModule),
                typeof(PushNotificationGBSModule),
                typeof(MDSocialGBSModule)
            })
        .EndContext()

            .BeginContext("ctx/crmservice")
            .PutData("redeemcodeimpl", new Dictionary<string, ICRMServiceRedeemCodeImpl>
            {
                {MDGemCodeICRMServiceRedeemImpl.ProductType, new MDGemCodeICRMServiceRedeemImpl()}
            })
        .EndContext()

            .BeginContext("SocialNetworkService")
                .PutData("FacebookDetailedProfileFlag", true)
        .EndContext()

            .BeginContext(MDConsts.SETTINGS__CONTEXT_KEY)
                .PutData(MDConsts.SETTINGS__KEY__IAP_VERIFICATION_POLICY, 2, true)
                .PutData(MDConsts.SETTINGS__KEY__IAP_ACTIVE_ITEMS_FILTER_ENABLED, false, true)
            .EndContext();
        }
    }
}
