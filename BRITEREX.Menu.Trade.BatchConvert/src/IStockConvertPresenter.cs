/*
 * Presenter contract: OptionSave takes a BatchConvertOrderOption; GetPriceTypeModel returns
 * LocalDictionary1 entries.
 */
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IStockConvertPresenter
    {
        void OptionSave(BRITEREX.EquityCommon.BatchConvertOrderOption args);

        List<LocalDictionary1> GetPriceTypeModel();
    }
}
