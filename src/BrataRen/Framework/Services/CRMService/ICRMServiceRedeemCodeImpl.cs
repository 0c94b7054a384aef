namespace BrataRen.Framework.Services.CRMService
{
    /// <summary>
    /// Completes the redeem of codes for one product.
    /// </summary>
    public interface ICRMServiceRedeemCodeImpl
    {
        string GetProductType();
        bool CompleteRedeem(RedeemedCodeData i_redeemedCodeData);
    }
}
