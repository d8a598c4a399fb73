// Stand-in for the host framework's entrust cancel component: asks (when set), cancels the given
// entrusts by serial number on the server, shows the result (when set or when one failed) and
// raises its events around the cancel, handing the caller's mark back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;

namespace BRITEREX.EquityCommon
{
    public class CancelEntrustCom
    {
        private readonly Form _owner;

        public CancelEntrustCom(Form owner, bool isAdvice)
        {
            _owner = owner;
            IsAdvice = isAdvice;
            isShowConfirm = true;
            isShowTip = true;
        }

        /// <summary>Raised after the cancel with the mark given to EntrustNoCancelEntrust.</summary>
        public event Action<object, string> CancelEntrustOrder;

        /// <summary>Raised just before the cancel is sent.</summary>
        public event Action<object> CancelOrderBefore;

        /// <summary>Raised when the user asks not to be asked again (type, false). The stand-in's
        /// message boxes have no such tick box, so it is not raised.</summary>
        public event Action<string, bool> NoMoreTipChangedEvent;

        public bool IsAdvice { get; private set; }

        public bool isShowConfirm { get; set; }

        public bool isShowTip { get; set; }

        /// <summary>Cancels the entrusts. The entrusts of advices are entrusts too and are cancelled the same way.</summary>
        public void EntrustNoCancelEntrust(bool isGd, List<int> entrustNos, bool isAdvice, bool raiseEvents, string mark)
        {
            if (entrustNos == null || entrustNos.Count == 0)
            {
                return;
            }
            if (isShowConfirm && !OMsgBoxUtility.ShowConfirmYesNo(_owner, string.Format("确定撤销{0}笔委托吗？", entrustNos.Count), caption: "委托撤单确认"))
            {
                return;
            }
            Action<object> before = CancelOrderBefore;
            if (raiseEvents && before != null)
            {
                before(this);
            }
            Cancel(_owner, entrustNos, isShowTip);
            Action<object, string> after = CancelEntrustOrder;
            if (raiseEvents && after != null)
            {
                after(this, mark);
            }
        }

        /// <summary>Cancels the entrusts by serial number on the server and shows the result when
        /// showTip is set or when one failed.</summary>
        internal static void Cancel(Form owner, IEnumerable<int> entrustNos, bool showTip)
        {
            LSINPUT_沪深公共_按委托序号撤单 input = new LSINPUT_沪深公共_按委托序号撤单();
            foreach (int no in entrustNos)
            {
                input.QypubOsecupubserialno.Add(new qypub_osecupubserialno { EntrustSerialNo = no });
            }
            LSOUTPUT_沪深公共_按委托序号撤单 output = GContext.Get<LSControllerEQ>().LS_沪深公共_按委托序号撤单
                .Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            List<qypub_osecupubcanentreturn> results = output.QypubOsecupubcanentreturn;
            bool failed = output.ErrorNo != 0 || results.Any(r => r.ErrorNo != 0);
            if (showTip || failed)
            {
                string text = output.ErrorNo != 0 ? output.ErrorInfo
                    : string.Join("\r\n", results.Select(r => r.ErrorNo == 0 ? string.Format("委托{0}撤单成功", r.EntrustSerialNo) : r.ErrorInfo));
                if (failed)
                {
                    OMsgBoxUtility.ShowError(owner, text);
                }
                else
                {
                    OMsgBoxUtility.ShowTips(owner, text);
                }
            }
        }
    }
}
