/*
 * Presenter contract: RefreshData, and EntrustOrder over a list of confirmed detail entries.
 */
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IPackageStockDetailPresenter
    {
        void RefreshData();

        void EntrustOrder(List<PackageSotckDetailEntrustConfirm> list);
    }
}
