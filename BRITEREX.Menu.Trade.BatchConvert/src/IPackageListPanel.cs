using System;
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// View for the package list panel. Cancel, activate and pause results each have their own
    /// display callback.
    /// </summary>
    public interface IPackageListPanel
    {
        /// <summary>
        /// Receives exceptions raised by any presenter operation on this panel.
        /// </summary>
        void FialHanlder(Exception ex);

        /// <summary>
        /// 外部对撤单操作之后实现通用操作
        /// </summary>
        void SetViewByInsCancelFial(PackageListInsModel insModel);

        /// <summary>
        /// 光标设置
        /// </summary>
        void ViewCursorSet(System.Windows.Forms.Cursor cursor);

        /// <summary>
        /// 数据初始化状态设置
        /// </summary>
        /// <param name="status"></param>
        void ViewStatusSet(DataInitStatus status);

        /// <summary>
        /// 数据刷新
        /// </summary>
        void RefreshViewData();

        /// <summary>
        /// 操作业务移除
        /// </summary>
        void OperatingRemove(int keyId);

        /// <summary>
        /// Single-package overload, used when one package is cancelled.
        /// </summary>
        void ShowInsCancelResult(List<InsCancelResultModel> result, PackageListInsModel package);

        /// <summary>
        /// Multi-package overload. The result list covers every package passed in, not just one.
        /// </summary>
        void ShowInsCancelResult(List<InsCancelResultModel> result, List<PackageListInsModel> package);

        /// <summary>
        /// 显示撤单结果
        /// </summary>
        /// <param name="result"></param>
        void ShowStrategyCancelResult(List<StrategyCancelResult> result, PackageListInsModel package);

        /// <summary>
        /// 显示激活结果
        /// </summary>
        /// <param name="result"></param>
        void ShowStrategyAcitivateResult(List<StrategyAcitivateyResult> result);

        /// <summary>
        /// 显示暂停结果
        /// </summary>
        /// <param name="result"></param>
        void ShowStrategyPauseResult(List<StrategyPauseResult> result);

        /// <summary>
        /// Shown when a strategy to act on cannot be located. The message text comes from the
        /// caller.
        /// </summary>
        void ShowStrategyNotFind(string ErrorMsg);

        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="message"></param>
        void ShowErrorMessage(string message);

        /// <summary>
        /// 显示成功信息
        /// </summary>
        /// <param name="message"></param>
        void ShowSuccessMessage(string message);

    }
}
