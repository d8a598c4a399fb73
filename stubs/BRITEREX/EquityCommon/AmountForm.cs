// Stand-in for the host framework's amount/price form codes (BRITEREX.EquityCommon.AmountForm).
namespace BRITEREX.EquityCommon
{
    public enum AmountForm
    {
        /// <summary>The limit-type code the stock-convert screens leave out of their list ("2").</summary>
        商品模式2计算价格 = 2
    }
}
