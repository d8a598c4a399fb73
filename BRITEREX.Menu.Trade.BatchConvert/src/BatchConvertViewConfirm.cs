/*
 * Wraps one BatchConvertViewEntity as a row model for a trade confirmation grid, implementing
 * IConfirmModel. Most displayed values are getters that read the wrapped entity on every access,
 * so the grid shows the entity's current data. Only ConfirmResult, ConfirmStr, TipStr,
 * ProtectEntrustPriceD and MarketName keep their own state. Attributes set each column's title,
 * width, colour, font and number format, and Browsable(false) keeps helper values out of the
 * visible columns. The limit price and entrust price each appear twice, once as text and once as a
 * number, with only one of each pair browsable.
 */
using System;
using System.ComponentModel;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.BizControlWF.ReferList;
using BRITEREX.BizControlWF.Spot;
using BRITEREX.BizControlWF.WinForm.DevEx;
using BRITEREX.BizControlWF.WinForm.View;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using DevExpress.XtraEditors;
using BRITEREX.QuotationService;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using System.Windows.Forms;
using BRITEREX.QuotationServiceWF;
using BRITEREX.Data.Entity;
using BRITEREX.Authority;
using BRITEREX.EquityTrade;

namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 确认报价名称映射
    /// </summary>
    public class BatchConvertViewConfirm : IConfirmModel
    {
        /// <summary>
        /// Entity that every pass-through getter below reads from; it is replaced by the
        /// constructor argument before any getter can run.
        /// </summary>
        private BatchConvertViewEntity _entity;
        /// <summary>
        /// Stores the passed entity, starts the row at AllNo and snapshots the protect price;
        /// entity is dereferenced here, so a null argument throws.
        /// </summary>
        public BatchConvertViewConfirm(BatchConvertViewEntity entity)
        {
            _entity = new BatchConvertViewEntity();
            _entity = entity;
            ConfirmResult = ConfirmType.AllNo;
            // One-time copy, unlike the live getters: a later change to the entity's
            // ProtectEntrustPrice does not show up here, and this value can also be set on its
            // own.
            ProtectEntrustPriceD =  entity.ProtectEntrustPrice;
        }

        #region 交易提示

        /// <summary>
        /// Per-row confirmation answer; it starts at AllNo and changes only through this setter.
        /// </summary>
        [Browsable(false)]
        public ConfirmType ConfirmResult
        {
            get;
            set;
        }

        /// <summary>
        /// 提示无权限
        /// </summary>
        [ColumnWidth(70)]
        [Browsable(false), DisplayName("提示")]
        public string ConfirmStr
        {
            get;
            set;
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        [Browsable(false), DisplayName("提示信息")]
        public string TipStr
        {
            get;
            set;
        }

        [DisplayName("证券代码")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.NeutralInfo)]
        [ColumnWidth(70)]
        [ColumnFont(true)]
        public string ReportCode
        {
            get { return _entity.ReportCode; }
        }
        [DisplayName("证券名称")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.NeutralBottomTip)]
        [ColumnWidth(70)]
        public string StockName
        {
            get { return _entity.StockName; }
        }
        /// <summary>
        /// EntrustDirectName's colour attribute names this property by the string "EntrustDirect",
        /// so renaming it breaks the direction cell colouring.
        /// </summary>
        [DisplayName("委托方向代码")]
        [Browsable(false)]
        public int EntrustDirect
        {
            get { return _entity.EntrustDirect; }
        }
        [EntrustDirectionCellColorAttribute("EntrustDirect")]
        [DisplayName("委托方向")]
        [ColumnWidth(65)]
        public string EntrustDirectName
        {
            get { return _entity.EntrustDirectName; }
        }
        /// <summary>
        /// Hidden numeric limit price; the visible column with the same title is LimitPriceText.
        /// </summary>
        [DisplayName("极限价格")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.ReferPriceCellNormalColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.ThreeFixedLength, "{0:N3}")]
        [ColumnWidth(80)]
        [Browsable(false)]
        [ColumnFont(true)]
        public double LimitPrice
        {
            get { return _entity.LimitPrice; }
        }

        [DisplayName("极限价格")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.ReferPriceCellNormalColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.ThreeFixedLength, "{0:N3}")]
        [ColumnFont(true)]
        [ColumnWidth(80)]
        public string LimitPriceText {
            get {
                // Formatting depends on market, stock type and direction from the entity, so this
                // text need not match the plain N3 pattern in the attribute.
                return InsComm.ConvertInsPrice(_entity.MarketNo, _entity.StockType, _entity.EntrustDirect, _entity.LimitPrice, false, 0);
            }
        }
        [DisplayName("委托价格")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.EntrustPriceCellNormalColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.ThreeFixedLength, "{0:N3}")]
        [ColumnWidth(115)]
        [ColumnFont(true)]
        [Browsable(false)]
        public string EntrustPriceReference
        {
            // Formats with the current culture, so 1234.5 becomes "1,234.500" under en-US;
            // EntrustPriceReferenceD is the visible numeric twin.
            get { return string.Format("{0:N3}", _entity.EntrustPriceReference); }
        }
        [DisplayName("委托价格")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.EntrustPriceCellNormalColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.ThreeFixedLength, "{0:N3}")]
        [ColumnWidth(115)]
        [ColumnFont(true)]
        public double EntrustPriceReferenceD
        {
            get { return _entity.EntrustPriceReference; }
        }


        /// <summary>
        /// Hidden, with no backing in _entity after construction; its value is whatever the
        /// constructor copied or a caller set later.
        /// </summary>
        [DisplayName("限价保护")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.EntrustPriceCellNormalColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.ThreeFixedLength, "{0:N3}")]
        [ColumnWidth(115)]
        [Browsable(false)]
        public double ProtectEntrustPriceD
        {
            get;
            set;
        }

        [DisplayName("委托数量")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.EntrustAmountCellNormalColor)]
        [ColumnWidth(100)]
        [CellNumberEditFormat("N0", 100000000, 0)]
        [ColumnFont(true)]
        public double EntrustAmount
        {
            get { return _entity.EntrustAmount; }
        }
        /// <summary>
        /// Hidden quantities that read the entity live, so callers can use them without their own
        /// column.
        /// </summary>
        [DisplayName("可卖数量")]
        [Browsable(false)]
        public double SellAvailableAmount
        {
            get { return _entity.SellAvailableAmount; }
        }
        [DisplayName("当前持仓量")]
        [ColumnColor(BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.EntrustAmountCellNormalColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.ThreeFixedLength, "{0:N0}")]
        [ColumnWidth(100)]
        [ColumnFont(true)]
        [Browsable(false)]
        public double CurrentPositionAmount
        {
            get { return _entity.CurrentPositionAmount; }
        }

        /// <summary>
        ///市场ID
        /// </summary>
        [Browsable(false)]
        [DisplayName("市场ID")]
        public int MarketNo
        {
            get { return _entity.MarketNo; }
        }

        /// <summary>
        /// The translate attribute names this type, IMarketCacheTable, the "MarketName" field and
        /// the MarketNo property by string. This class never assigns the value itself.
        /// </summary>
        [DisplayName("交易市场")]
        [ColumnWidth(80)]
        [CellTranslate(typeof(BatchConvertViewConfirm), typeof(IMarketCacheTable), "MarketName", new string[] { "MarketNo" }, new Type[] { })]
        public string MarketName
        {
            get;
            set;
        }

        /// <summary>
        /// 是否科创板
        /// </summary>
        [Browsable(false)]
        [DisplayName("是否科创板")]
        public bool IsKcb
        {
            // Hidden flag read live from the entity on every access.
            get { return _entity.IsKcb; }
        }
        #endregion 交易提示
    }
}
