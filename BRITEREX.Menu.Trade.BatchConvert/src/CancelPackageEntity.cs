/*
 * Holds one row shown in a grid, where the attributes on each property set its column width, font,
 * caption and whether it is visible, and Progress is drawn as a bar over 0 to 100. The
 * confirmation state lives in a single private field: ConfirmResult reads and writes it, and
 * ConfirmStr turns it into display text.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using System;
using System.ComponentModel;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    public class CancelPackageEntity : IConfirmModel
    {    
        /// <summary>
        /// Starts at None, so the prompt column stays blank until a result is assigned.
        /// </summary>
        private ConfirmType _confirmResult = ConfirmType.None;

        // Properties
        #region 持久化属性
        [ColumnFont(true)]
        [ColumnWidth(60, -1, -1, true)]
        [DisplayName("序号")]
        [Browsable(true)]
        public int InsBatchSerialNo { get; set; }

        [DisplayName("方案类型")]
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        public string StratageTypeName { get; set; }

        [ColumnFont(true)]
        [ColumnWidth(85, -1, -1, true)]
        [ColumnProgressBar(true, 0, 100)]
        [DisplayName("成交进度")]
        [Browsable(true)]
        public int Progress { get; set; }

        [ColumnWidth(75, -1, -1, true)]
        [Browsable(true)]
        [DisplayName("运行状态")]
        public string PackageStautsStr 
        {
            get; set;
        }

        [ColumnWidth(70, -1, -1, true)]
        [DisplayName("提示")]
        [Browsable(true)]
        public string ConfirmStr
        {
            get
            {
                // Any value other than None is shown as its enum member name.
                if (_confirmResult != ConfirmType.None)
                {
                    return _confirmResult.ToString();
                }

                return string.Empty;
            }
            // Assignments are ignored, so this column's text changes only through ConfirmResult.
            set { }
        }
        [Browsable(false)]
        public ConfirmType ConfirmResult
        {
            get { return _confirmResult; }
            set { _confirmResult = value; }
        }

        /// <summary>
        /// Marked not browsable, so it is kept off the grid.
        /// </summary>
        [Browsable(false)]
        public string TipStr { get; set; }

        #endregion
    }
}
