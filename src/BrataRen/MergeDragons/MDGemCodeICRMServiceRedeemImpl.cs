/*
 * Handles redeemed codes for one product type. When the product matches, it credits premium
 * currency, saves player data and reports the earn to analytics; any other product is refused.
 */
using BrataRen.Framework.GGAnalytics.SDK;
using BrataRen.Framework.Services.CRMService;

namespace BrataRen.MergeDragons
{
    public class MDGemCodeICRMServiceRedeemImpl : ICRMServiceRedeemCodeImpl
    {
        public static readonly string ProductType = "merge_dragons_gem";

        public MDGemCodeICRMServiceRedeemImpl()
        {
        }

        public string GetProductType()
        {
            return ProductType;
        }

        /// <summary>
        /// Returns false without crediting for any other product. The amount reported is Amount
        /// minus the int that Credit returns, and the save happens before the report. The argument
        /// must be non-null.
        /// </summary>
        public bool CompleteRedeem(RedeemedCodeData i_redeemedCodeData)
        {
            if (i_redeemedCodeData.Product == ProductType)
            {
                int currencyFault = Currencies.Credit(CurrencyID.Premium, i_redeemedCodeData.Amount, EnumEconEarnType.CRM_CODE_REDEEM, null, null, null);
                GGSaveLoad.SavePlayerData(SaveData_PlayerData.GetSaveDataObject());
                GGAnalyticsHelper.SendCRMCodeRedeemEconEarnEvent(CurrencyID.Premium, i_redeemedCodeData.Amount - currencyFault, i_redeemedCodeData.Code);
                return true;
            }
            return false;
        }
    }
}
