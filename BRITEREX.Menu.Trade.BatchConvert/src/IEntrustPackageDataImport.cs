/*
 * Import enums with explicit codes; ImportType skips 50, ImportModel runs 49 to 52.
 */
namespace BRITEREX.Menu.Trade.BatchConvert
{
    public enum ImportType { 沪深股票基金 = 49, 港股通 = 51, 示例模板_同处一地 = 52, 示例模板_不同处一地 = 53 }
    public enum ImportModel { 数量 = 49, 金额 = 50, 目标数量 = 51, 目标金额 = 52 }
}
