/*
 * Supplies a batch-convert order view with fixed dropdown option lists and saves its order options
 * on a background call. The three Get methods build new lists from constants on every call, so a
 * caller can change what it gets back without affecting later calls. OptionSave passes the option
 * object to saveOption through localAsync. Any exception from Save is wrapped and routed back to
 * the view's FailHandle rather than thrown to the caller. The view must be supplied before
 * AsyncManager is built, because the constructor reads its FailHandle.
 */
using BRITEREX.EquityCommon;
using BRITEREX.TaskWF;
using System;
using System.Collections.Generic;
using BRITEREX.Common;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class BatchConvertOrderViewPresenter : IBatchConvertPresenter
    {
        private BatchConvertService _service;
        private AsyncManager localAsync;
        private IBatchConvertOrderView localView;
        public BatchConvertOrderViewPresenter(IBatchConvertOrderView view)
        {
            _service = new BatchConvertService();
            localView = view;
            // The view's FailHandle is also handed to the manager, so localView must be non-null
            // by this line or a NullReferenceException is thrown.
            localAsync = new AsyncManager(localView.FailHandle);
        }
        #region 获取下拉选项数据
        /// <summary>
        /// 获取导入持仓类型
        /// </summary>
        List<LocalDictionary> IBatchConvertPresenter.GetImportType()
        {
            var result = new List<LocalDictionary>();
            // Keys here are chars, not strings: '1' and '3' are the only import-type keys, and
            // each Value is the enum member's name text produced by ToString.
            result.Add(new LocalDictionary() { Key = '1', Value = ImportType.沪深股票基金.ToString() });
            result.Add(new LocalDictionary() { Key = '3', Value = ImportType.港股通.ToString() });
            return result;
        }
        /// <summary>
        ///获取导入数量类型
        /// </summary>
        List<LocalDictionary> IBatchConvertPresenter.GetImportModel()
        {
            // Four char keys, '1' to '4' in ascending order, each paired with the name text of an
            // ImportModel member.
            var list = new List<LocalDictionary>();
            list.Add(new LocalDictionary() { Key = '1', Value = ImportModel.数量.ToString() });
            list.Add(new LocalDictionary() { Key = '2', Value = ImportModel.金额.ToString() });
            list.Add(new LocalDictionary() { Key = '3', Value = ImportModel.目标数量.ToString() });
            list.Add(new LocalDictionary() { Key = '4', Value = ImportModel.目标金额.ToString() });
            return list;
        }
        /// <summary>
        /// 获取价格类型
        /// </summary>
        List<LocalDictionary1> IBatchConvertPresenter.GetPriceTypeModel()
        {
            var result = new List<LocalDictionary1>();
            // Keys are case-sensitive single-character strings, so "A" and "a" are separate
            // entries; callers receive them in the order added here.
            result.Add(new LocalDictionary1() { Key = "2", Value = "限价委托" });//限价
            result.Add(new LocalDictionary1() { Key = "1", Value = "市价委托" });//市价
            result.Add(new LocalDictionary1() { Key = "A", Value = "盘口买一" });//盘口买一
            result.Add(new LocalDictionary1() { Key = "a", Value = "盘口买二" });//盘口买二
            result.Add(new LocalDictionary1() { Key = "B", Value = "盘口买三" });//盘口买三
            result.Add(new LocalDictionary1() { Key = "b", Value = "盘口买四" });//盘口买四
            result.Add(new LocalDictionary1() { Key = "C", Value = "盘口买五" });//盘口买五
            result.Add(new LocalDictionary1() { Key = "c", Value = "盘口卖一" });//盘口卖一
            result.Add(new LocalDictionary1() { Key = "D", Value = "盘口卖二" });//盘口卖二
            result.Add(new LocalDictionary1() { Key = "d", Value = "盘口卖三" });//盘口卖三
            result.Add(new LocalDictionary1() { Key = "E", Value = "盘口卖四" });//盘口卖四
            result.Add(new LocalDictionary1() { Key = "e", Value = "盘口卖五" });//盘口卖五
            result.Add(new LocalDictionary1() { Key = "4", Value = "动态自动价格" });//动态自动价格
            return result;
        }
        #endregion

        #region 保存选项
        void IBatchConvertPresenter.OptionSave(BRITEREX.EquityCommon.BatchConvertOrderOption args)
        {
            // When localAsync reports saveOption as running, StopInvoke is called on it first;
            // BeginInvoke then starts saveOption with these args.
            if (localAsync.IsRunning<BatchConvertOrderOption>(saveOption))
            {
                localAsync.StopInvoke<BatchConvertOrderOption>(saveOption);
            }
            localAsync.BeginInvoke<BatchConvertOrderOption>(saveOption, args);
        }
        /// <summary>
        /// 保存选项
        /// </summary>
        private void saveOption(AsyncContext context, BRITEREX.EquityCommon.BatchConvertOrderOption args)
        {
            try
            {
                // Save is the option object's own method; any exception it throws is caught below
                // and does not leave this method.
                args.Save();
            }
            catch (Exception ex)
            {
                // The error is wrapped in an OException carrying the SaveOptionFail resource text,
                // with the original as its inner exception. It is delivered to the view through
                // CallView instead of being rethrown.
                localAsync.CallView<Exception>(localView.FailHandle, new OException(Properties.Resources.SaveOptionFail, ex));
            }

        }
        #endregion
    }
}
