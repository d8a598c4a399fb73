// Stand-in for the host framework's message boxes: tips, errors, exceptions, success and
// confirmations, all through MessageBox.Show.
using System;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public static class OMsgBoxUtility
    {
        /// <summary>Shows a hint. <paramref name="topMost"/> is the real box's window setting.</summary>
        public static void ShowTips(Form owner, string message, bool topMost = false)
        {
            MessageBox.Show(owner, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(Form owner, string message, bool topMost = false)
        {
            MessageBox.Show(owner, message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowSuccess(Form owner, string message, bool topMost = false)
        {
            MessageBox.Show(owner, message, "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowException(Form owner, Exception ex, bool topMost = false)
        {
            MessageBox.Show(owner, ex == null ? string.Empty : ex.Message, "异常", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Asks yes / no; true for yes. The focused button is Yes for Button1, else No. A
        /// caption replaces the title; the other settings are the real box's window options.</summary>
        public static bool ShowConfirmYesNo(Form owner, string message, FocusedMessageBoxButton focused = FocusedMessageBoxButton.Button1,
            bool topMost = false, string caption = null, bool option = false, int optionValue = 0)
        {
            MessageBoxDefaultButton defaultButton = focused == FocusedMessageBoxButton.Button1
                ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2;
            return MessageBox.Show(owner, message, caption ?? "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton) == DialogResult.Yes;
        }

        /// <summary>Asks OK / Cancel; true for OK. <paramref name="focusedButton"/> 0 focuses OK.</summary>
        public static bool ShowConfirmOK(Form owner, string message, int focusedButton)
        {
            MessageBoxDefaultButton defaultButton = focusedButton == 0 ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2;
            return MessageBox.Show(owner, message, "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, defaultButton) == DialogResult.OK;
        }
    }
}
