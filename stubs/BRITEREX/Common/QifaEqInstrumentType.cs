// Stand-in for the host framework's instruction kind enum. Its one caller compares it with the
// instruction's display type (59 自由下单, 60 建议下单, 61 决策下单), so 基金 and 期权 carry 60 and 61.
namespace BRITEREX.Common
{
    public enum QifaEqInstrumentType
    {
        基金 = 60,

        期权 = 61
    }
}
