/*
 * Saves stock-convert order options on a background call and supplies the price-type options for
 * the stock-convert order view. OptionSave passes the options to saveOption through localAsync,
 * first stopping any run that is reported as running. A failed Save is wrapped and reported to the
 * view's FailHandle instead of propagating. GetPriceTypeModel builds a new list on every call.
 */
using BRITEREX.EquityCommon;
using BRITEREX.TaskWF;
using System;
using System.Collections.Generic;
using BRITEREX.Common;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class StockConvertOrderViewPresenter : IStockConvertPresenter
    {
        private AsyncManager localAsync;
        private IStockConvertOrderView localView;
        public StockConvertOrderViewPresenter(IStockConvertOrderView view)
        {
            localView = view;
            // localView must already be set, because its FailHandle is read here; a null view
            // throws.
            localAsync = new AsyncManager(localView.FailHandle);
        }
        #region 保存选项
        void IStockConvertPresenter.OptionSave(BRITEREX.EquityCommon.BatchConvertOrderOption args)
        {
            // A saveOption run reported as running is stopped before a new one starts with these
            // args.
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
                args.Save();
            }
            catch (Exception ex)
            {
                // The error is wrapped with the SaveOptionFail resource text and the original
                // exception as inner, then passed to FailHandle on the view.
                localAsync.CallView<Exception>(localView.FailHandle, new OException(Properties.Resources.SaveOptionFail, ex));
            }
        }

        #endregion

        #region 获取全部枚举
        List<LocalDictionary1> IStockConvertPresenter.GetPriceTypeModel()
        {

            var result = new List<LocalDictionary1>();
            // Key "3" is listed first, ahead of "2" and "1". Keys are case-sensitive strings, so
            // "A" and "a" are distinct entries, and callers get them in this order.
            result.Add(new LocalDictionary1() { Key = "3", Value = "动态盘口限价" });//动态盘口限价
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
    }
}
