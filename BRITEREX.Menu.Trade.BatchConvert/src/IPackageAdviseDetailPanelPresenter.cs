/*
 * Presenter contract: AdviseCancelByEntrust takes detail models, the shown rows and a
 * BatchConvertOrderMode; AdviseCancelByIns takes rows, an isCancelAdvise flag and the shown rows.
 */
using System.Collections.Generic;
using BRITEREX.BizControlWF.GridControls;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IPackageAdviseDetailPanelPresenter
    {
        void AdviseCancelByEntrust(List<PackageAdviseDetailModel> dataList,
            List<IPackageAdviseModel> showDataList, BatchConvertOrderMode orderMode);

        void AdviseCancelByIns(List<IPackageAdviseModel> dataList, bool isCancelAdvise, List<IPackageAdviseModel> showDataList);

        void RefreshData();
    }
}
