/*
 * Shows a modal dialog that asks for a strategy template name and hands it back to the caller. The
 * caller may set StratageName before showing the form; OnLoad copies it into the text box as a
 * default. On OK, the name must be non-empty and must not match any saved template of the
 * constructor's template type. When it passes, the name is written back to StratageName and the
 * dialog closes with OK.
 */
using System;
using BRITEREX.BaseControlWF;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 保存策略模板对话框
    /// </summary>
    public class SaveStratageTemplateForm : FlatForm
    {
        /// <summary>
        /// The template type picks which saved template list the name is checked against in
        /// btnOk_Click.
        /// </summary>
        public SaveStratageTemplateForm(StratageTemplateType templateType)
        {
            InitializeComponent();
            _templateType = templateType;
        }

        StratageTemplateType _templateType;
        public string StratageName { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs at load, so StratageName must be set before the dialog is shown to act as a
            // default.
            txtStratageName.Value = StratageName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty name shows a tip and returns, which leaves the dialog open.
            if (string.IsNullOrEmpty(txtStratageName.Value))
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), "tCallStockConvert.SpreadWithFormTestLabelText", true);
                return;
            }
            // Duplicates are found by plain string equality, so "A" and "a" count as different
            // names. A type other than these two skips the duplicate check.
            if (_templateType == StratageTemplateType.BatchConvert)
            {
                if (StratageTemplateRecord.Instance.BatchConvertTemplates.Exists(template => template.StratageName == txtStratageName.Value))
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "tCallStockConvert.StratageExsitTr", true);
                    return;
                }
            }
            else if (_templateType == StratageTemplateType.StockConvert)
            {
                if (StratageTemplateRecord.Instance.StockConvertTemplates.Exists(template => template.StratageName == txtStratageName.Value))
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "tCallStockConvert.StratageExsitTr", true);
                    return;
                }
            }
            // StratageName is overwritten only after every check passes. Setting DialogResult then
            // closes the modal dialog.
            this.StratageName = txtStratageName.Value;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves StratageName as it was.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.btnOk = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.txtStratageName = new BRITEREX.BaseControlWF.OLabelTextBox();
            this.oPanel1.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel1
            // 
            this.oPanel1.Controls.Add(this.txtStratageName);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel1.Location = new System.Drawing.Point(0, 37);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(499, 170);
            this.oPanel1.TabIndex = 0;
            // 
            // oPanel2
            // 
            this.oPanel2.Controls.Add(this.btnCancel);
            this.oPanel2.Controls.Add(this.btnOk);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oPanel2.Location = new System.Drawing.Point(0, 148);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(499, 59);
            this.oPanel2.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogName = null;
            this.btnOk.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.重复1;
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnOk.Location = new System.Drawing.Point(331, 14);
            this.btnOk.MenuName2 = null;
            this.btnOk.MenuName3 = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 30);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "确认(&E)";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogName = null;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.取消;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancel.Location = new System.Drawing.Point(413, 14);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtStratageName
            // 
            this.txtStratageName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtStratageName.LabelText = "方案名称：";
            this.txtStratageName.Location = new System.Drawing.Point(96, 41);
            this.txtStratageName.Name = "txtStratageName";
            this.txtStratageName.Size = new System.Drawing.Size(331, 34);
            this.txtStratageName.TabIndex = 0;
            // 
            // SaveStratageTemplateForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(499, 207);
            this.Controls.Add(this.oPanel2);
            this.Controls.Add(this.oPanel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.Name = "TemplateNameForm";
            this.Text = "保存模板";
            this.oPanel1.ResumeLayout(false);
            this.oPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 设计器所需组件容器。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OPanel oPanel2;

        private OLabelTextBox txtStratageName;
        private OFlatButtonH30 btnCancel;
        private OFlatButtonH30 btnOk;
    }
}
