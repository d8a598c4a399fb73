/*
 * Presenter contract: one void OrderPackage call takes a list of InsBatchOrderInEntity.
 */
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IStockConvertOrderPresenter
    {
        void OrderPackage(List<InsBatchOrderInEntity> insEntityList);
    }
}
