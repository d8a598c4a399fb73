using BRITEREX.EquityCommon;
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// Presenter for the package list panel. ViewModelList is the backing data that the panel
    /// displays and the operations act on.
    /// </summary>
    public interface IPackageListPanelPresenter
    {
        /// <summary>
        /// 业务数据
        /// </summary>
        List<PackageListInsModel> ViewModelList { get; }

        /// <summary>
        /// 通用关闭操作
        /// </summary>
        void Close();

        /// <summary>
        /// 初始化数据
        /// </summary>
        void DataAsyncInit();

        /// <summary>
        /// 刷新委托 缓存部分
        /// </summary>
        void RefreshInsCacheData();

        /// <summary>
        /// 数据刷新
        /// </summary>
        void RefreshCacheData();


        /// <summary>
        /// 业务方式激活
        /// </summary>
        /// <param name="datas"></param>
        void PackageStrategyAcitivate(List<PackageListInsModel> datas);

        /// <summary>
        /// 业务方式暂停
        /// </summary>
        /// <param name="datas"></param>
        void PackageStrategyPause(List<PackageListInsModel> datas);

        /// <summary>
        /// 策略业务撤单
        /// </summary>
        /// <param name="datas"></param>
        void PackageStrategyCancel(PackageListInsModel datas);

        /// <summary>
        /// 委托业务撤单
        /// </summary>
        /// <param name="datas"></param>
        void PackageInsCancel(List<PackageListInsModel> datas, BatchConvertOrderMode orderMode);

        /// <summary>
        /// 委托业务撤单
        /// </summary>
        /// <param name="datas"></param>
        void PackageInsCancel(PackageListInsModel datas, BatchConvertOrderMode orderMode);

        /// <summary>
        /// 方案算法执行中修改
        /// </summary>
        /// <param name="entity"></param>
        void PackageStratageChange(PackageListInsModel data, StratageTemplateEntity entity, System.Windows.Forms.Form localForm);

        /// <summary>
        /// 投资建议算法执行中修改
        /// </summary>
        /// <param name="data"></param>
        /// <param name="entity"></param>
        void PackageStratageChangeAdvise(PackageListInsModel data, StratageTemplateEntity entity, System.Windows.Forms.Form localForm);
    }
}
