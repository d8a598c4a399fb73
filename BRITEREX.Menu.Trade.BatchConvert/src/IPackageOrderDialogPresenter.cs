/*
 * Presenter contract with one void EntrustOrder that takes order rows, an isHKT flag and a
 * strategy type id string.
 */
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IPackageOrderDialogPresenter
    {
        /// <summary>
        /// 委托下达
        /// </summary>
        /// <param name="data"></param>
        void EntrustOrder(List<PackageOrderParamInModel> data, bool isHKT, string stratageTypeId);
    }
}
