/*
 * Presenter contract: OptionSave takes a BatchConvertOrderOption, and three getters return lists
 * of LocalDictionary or LocalDictionary1 entries.
 */
using System.Collections.Generic;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IBatchConvertPresenter
    {
        void OptionSave(BatchConvertOrderOption args);

        List<LocalDictionary> GetImportType();

        List<LocalDictionary> GetImportModel();

        List<LocalDictionary1> GetPriceTypeModel();
    }
}
