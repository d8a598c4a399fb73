/*
 * View contract whose only member receives an Exception on failure.
 */
using System;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IBatchConvertOrderView
    {
        void FailHandle(Exception ex);
    }
}
