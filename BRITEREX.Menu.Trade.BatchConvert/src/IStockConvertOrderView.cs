/*
 * Stock convert view contract with one method that takes an Exception.
 */
using System;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IStockConvertOrderView
    {
        void FailHandle(Exception ex);
    }
}
