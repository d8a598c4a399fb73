// Stand-in for the host framework's amount / price form enum. Its one caller (the 互换单 strategy
// parameter view) leaves this item out of the 限价类型 list (dictionary 400021), the same code
// the 组合调仓 order panel leaves out of that list: 3.
namespace BRITEREX.Common
{
    public enum AmountForm
    {
        商品模式2计算价格 = 3
    }
}
