/*
 * Earn types; the only one, CRM_CODE_REDEEM, appears in GGAnalyticsHelper's code-redeem log line.
 */
namespace BrataRen.Framework.GGAnalytics.SDK
{
    public enum EnumEconEarnType
    {
        CRM_CODE_REDEEM
    }
}
