/*
 * Template type enum with explicit consecutive values 49, 50 and 51.
 */
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 计划交易模板类型
    /// </summary>
    public enum POrderTempType
    {
        沪深股基 = 49,
        港股通 = 50,
        沪深债券 = 51,
    }
}
