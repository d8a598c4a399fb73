/*
 * Panel contract receiving an Exception, a WinForms Cursor to apply and a list of advise
 * cancellation results.
 */
using System;
using System.Collections.Generic;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public interface IPackageAdviseDetailPanel
    {
        void FailHanlder(Exception ex);

        void ViewCursorSet(System.Windows.Forms.Cursor cursor);

        void ShowCancelResult(List<AdviseCancelResult> cancelResult);
    }
}
