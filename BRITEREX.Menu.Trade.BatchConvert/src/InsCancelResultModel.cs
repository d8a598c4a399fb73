/*
 * Holds one execution result row, numbered by a batch serial number, for a result grid,
 * implementing IResultForm. Values are set through plain get/set properties over private fields,
 * and the grid reads them with their attributes for header, width, font and colour. Result is
 * read-only and derived from ErrorNo at each read, the same way as in the combination detail row,
 * so only ErrorNo has to be set for the status icon to follow.
 */
using System.ComponentModel;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 执行结果窗体
    /// </summary>
    public class InsCancelResultModel:IResultForm
    {
        private int insBatchSerialNo;

        private string stratageTypeName;

        private string result;

        private string fundName;

        private string  assetName;

        private string combiName;

        /// <summary>
        /// Defaults to 0, so until an error is assigned, Result returns the Green16 key.
        /// </summary>
        private int errorNo;

        private string errorInfo;
        /// <summary>
        /// 序号
        /// </summary>
        [ColumnFont(true)]
        [Browsable(true)]
        [ColumnWidth(75)]
        [DisplayName("序号")]
        public int InsBatchSerialNo
        {
            // Set only by the caller; nothing here assigns it or checks that it is unique across
            // rows.
            get { return insBatchSerialNo; }
            set { insBatchSerialNo = value; }
        }

        /// <summary>
        /// 策略类型名称
        /// </summary>
        [ColumnWidth(80)]
        [DisplayName("方案类型")]
        [Browsable(true)]
        public string StratageTypeName
        {
            get { return stratageTypeName; }
            set { stratageTypeName = value; }
        }

        /// <summary>
        /// 执行的结果
        /// </summary>
         [Browsable(true)]
         [ColumnWidth(75)]
        [DisplayName("执行结果")]
        [CellCustomImage] 
         public string Result
        {
             get
             {
                 // Any nonzero ErrorNo, such as 1 or -1, selects Red16; only 0 selects Green16,
                 // and the key is recomputed on every read.
                 if (this.ErrorNo!=0)
                 {
                     return Authority.OSkinManager.GetImageResourceKey("Red16");
                 }
                 else
                 {
                     return Authority.OSkinManager.GetImageResourceKey("Green16");
                 }
             }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        [DisplayName("产品名称")]
        [Browsable(true)]
        [ColumnWidth(100)]
        public string FundName
        {
            get { return fundName; }
            set { fundName = value; }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        [Browsable(true)]
        [ColumnShowSupportComboFloor(false)]
        [ColumnWidth(100)]
        [DisplayName("单元名称")]
        public string AssetName
        {
            // AssetName and CombiName carry opposite values of ColumnShowSupportComboFloor: false
            // here and true on CombiName.
            get { return assetName; }
            set { assetName = value; }
        }

        /// <summary>
        /// 组合名称
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(100)]
        [ColumnShowSupportComboFloor(true)]
        [DisplayName("组合名称")]
        public string CombiName
        {
            get { return combiName; }
            set { combiName = value; }
        }

        /// <summary>
        /// 错误编号
        /// </summary>
        [DisplayName("错误编号")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellWarnColor)]
        [Browsable(true)]
        [ColumnWidth(75)]
        public int ErrorNo
        {
            get { return errorNo; }
            // Drives Result as well as this column.
            set { errorNo = value; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        [DisplayName("错误信息")]
        [Browsable(true)]
        [ColumnWidth(200)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellWarnColor)]
        public string ErrorInfo
        {
            get { return errorInfo; }
            set { errorInfo = value; }
        }
    }
}
