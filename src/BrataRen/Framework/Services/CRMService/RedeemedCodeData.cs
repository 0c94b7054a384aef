namespace BrataRen.Framework.Services.CRMService
{
    /// <summary>
    /// A redeemed code: the code, the product it is for and the amount of that product.
    /// </summary>
    public class RedeemedCodeData
    {
        public string Code;
        public string Product;
        public int Amount;

        public RedeemedCodeData(string i_code, string i_product, int i_amount)
        {
            Code = i_code;
            Product = i_product;
            Amount = i_amount;
        }
    }
}
