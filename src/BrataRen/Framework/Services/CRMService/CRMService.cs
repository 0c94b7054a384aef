using System.Collections.Generic;
using UnityEngine;

namespace BrataRen.Framework.Services.CRMService
{
    /// <summary>
    /// Hands each redeemed code to the impl that ctx/crmservice registers for its product.
    /// </summary>
    public class CRMService
    {
        private readonly Dictionary<string, ICRMServiceRedeemCodeImpl> redeemCodeImpls =
            (Dictionary<string, ICRMServiceRedeemCodeImpl>)Context.Context.GetInstance().GetData("ctx/crmservice", "redeemcodeimpl");

        /// <summary>
        /// False when no impl is registered for the code's product, else the impl's answer.
        /// </summary>
        public bool CompleteRedeem(RedeemedCodeData i_redeemedCodeData)
        {
            ICRMServiceRedeemCodeImpl impl;
            if (!redeemCodeImpls.TryGetValue(i_redeemedCodeData.Product, out impl))
            {
                Debug.Log("[CRMService] No redeem impl for product " + i_redeemedCodeData.Product);
                return false;
            }
            return impl.CompleteRedeem(i_redeemedCodeData);
        }
    }
}
