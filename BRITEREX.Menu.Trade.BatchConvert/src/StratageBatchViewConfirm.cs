/*
 * Wraps a StratageOrderViewEntity as a row model for a grid of orders to confirm during
 * conversion. Most properties read straight through to the entity, and their attributes set column
 * visibility, width, font, color, number format and the market-name lookup. The constructor sets
 * ConfirmResult to Allow and copies the protect price once, so later changes to that entity value
 * do not show in ProtectEntrustPriceD.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using System;
using System.ComponentModel;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;
namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 转换流程的风控提示窗口
    /// </summary>
    public class StratageBatchViewConfirm : IConfirmModel
    {
        /// <summary>
        /// Backing entity for every pass-through getter; the constructor reads
        /// entity.ProtectEntrustPrice at once, so a null entity fails there with a
        /// NullReferenceException.
        /// </summary>
        private StratageOrderViewEntity _entity = null;
        public StratageBatchViewConfirm(StratageOrderViewEntity entity)
        {
            _entity = entity;
            // Each new row starts as Allow; only code outside this class can change that.
            ConfirmResult = ConfirmType.Allow;
            // Copied once here, so this property can be set on its own afterwards without touching
            // the entity.
            ProtectEntrustPriceD = entity.ProtectEntrustPrice;
        }
        #region IConfirmModel 成员
        [Browsable(false)]
        public ConfirmType ConfirmResult { get; set; }

        /// <summary>
        /// ConfirmStr and TipStr are plain auto-properties that the constructor leaves null, and
        /// both columns are hidden.
        /// </summary>
        [DisplayName("提示")]
        [Browsable(false)]
        [ColumnWidth(70)]
        public string ConfirmStr { get; set; }

        [Browsable(false)]
        [DisplayName("提示信息")]
        public string TipStr { get; set; }
        #endregion

        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [Browsable(true)]
        [ColumnWidth(70)]
        [ColumnFont(true)]
        [ColumnColor(ColorSetEnum.ReportCode)]
        public string ReportCode
        {
            get
            {
                return _entity.ReportCode;
            }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [DisplayName("证券名称")]
        [Browsable(true)]
        [ColumnWidth(70)]
        [ColumnColor(ColorSetEnum.Stock)]
        public string StockName
        {
            get
            {
                return _entity.StockName;
            }
        }

        /// <summary>
        /// 委托方向 
        /// </summary>
        [DisplayName("委托方向代码")]
        [Browsable(false)]
        public int EntrustDirect
        {
            // Hidden raw direction code; EntrustDirectName's cell color attribute names this
            // property by the string "EntrustDirect", so renaming it breaks that link.
            get
            {
                return _entity.EntrustDirect;
            }
        }

        /// <summary>
        /// 委托方向 
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(true)]
        [ColumnWidth(65)]
        [EntrustDirectionCellColorAttribute("EntrustDirect")]
        public string EntrustDirectName
        {
            get
            {
                return _entity.EntrustDirectionName;
            }
        }

        /// <summary>
        /// 极限价格
        /// </summary>
        [DisplayName("极限价格")]
        [Browsable(false)]
        [ColumnWidth(80)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Shang0if0B, "{0:N3}")]
        [ColumnColor(ColorSetEnum.TipPrimary)]
        public double LimitPrice
        {
            // Hidden numeric value; LimitPriceText is the visible column built from the same
            // entity field.
            get
            {
                return _entity.LimitPrice;
            }
        }

        /// <summary>
        /// 极限价格
        /// </summary>
        [DisplayName("极限价格")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [ColumnColor(ColorSetEnum.TipPrimary)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Shang0if0B, "{0:N3}")]
        public string LimitPriceText
        {
            get
            {              
                // Formatting depends on market, stock type and direction, and is left wholly to
                // InsComm.ConvertInsPrice; false and 0 are passed as they stand.
                return BRITEREX.EquityCommon.InsComm.ConvertInsPrice(_entity.MarketNo, _entity.StockType, _entity.EntrustDirect, _entity.LimitPrice, false, 0);
            }
        }

        /// <summary>
        /// 委托价格-参考
        /// </summary>
        [DisplayName("委托价格")]
        [Browsable(false)]
        [ColumnWidth(115)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Shang0if0B, "{0:N3}")]
        [ColumnColor(ColorSetEnum.Amount)]
        public string EntrustPriceReference
        {
            get
            {
                // Example: a reference price of 10.5 gives "参考:10.5", using default
                // double-to-string formatting inside string.Format.
                return string.Format("参考:{0}", _entity.EntrustPriceReference);
            }
        }

        /// <summary>
        /// Visible numeric column sharing the display name "委托价格" with the hidden string version
        /// above, so only one of them appears.
        /// </summary>
        [DisplayName("委托价格")]
        [Browsable(true)]
        [ColumnWidth(115)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Shang0if0B, "{0:N3}")]
        [ColumnColor(ColorSetEnum.Amount)]
        public double EntrustPriceReferenceD
        {
            get
            {
                return _entity.EntrustPriceReference;
            }
        }

        /// <summary>
        /// Hidden, and holds the constructor's snapshot unless something sets it later.
        /// </summary>
        [DisplayName("限价保护")]
        [Browsable(false)]
        [ColumnWidth(115)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Shang0if0B, "{0:N3}")]
        [ColumnColor(ColorSetEnum.Amount)]
        public double ProtectEntrustPriceD { get; set; }

        /// <summary>
        /// 委托数量
        /// </summary>
        [DisplayName("委托数量")]
        [Browsable(true)]
        [ColumnWidth(100)]
        [ColumnFont(true)]
        [ColumnColor(ColorSetEnum.Remark)]
        [CellNumberEditFormat("N0", 100000000, 0)]
        public double EntrustAmount
        {
            // Read-only: with no setter, the shown amount always comes from the entity, whatever
            // the edit format attribute allows.
            get
            {
                return _entity.EntrustAmount;
            }
        }

        /// <summary>
        /// 可卖数量
        /// </summary>
        [DisplayName("可卖数量")]
        [Browsable(false)]
        public double SellAvailableAmount
        {
            get
            {
                return _entity.SellAvailableAmount;
            }
        }

        /// <summary>
        /// 当前持仓量
        /// </summary>
        [DisplayName("当前持仓量")]
        [Browsable(false)]
        [ColumnWidth(100)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Shang0if0B, "{0:N0}")]
        [ColumnColor(ColorSetEnum.Remark)]
        public double CurrentPositionAmount
        {
            get
            {
                return _entity.CurrentPositionAmount;
            }
        }


        [DisplayName("市场ID")]
        [Browsable(false)]
        public int MarketNo
        {
            // Key for the MarketName lookup, named by the string "MarketNo" in that column's
            // CellTranslate attribute.
            get { return _entity.MarketNo; }
        }

        [DisplayName("交易市场")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [CellTranslate(typeof(StratageBatchViewConfirm), typeof(IMarketCacheTable), "MarketName", new string[] { "MarketNo" }, new Type[] { })]
        public string MarketName
        {
            // Nothing in this class sets MarketName; the constructor leaves it null, and its
            // attribute ties it to IMarketCacheTable using MarketNo.
            get;
            set;
        }

        [DisplayName("是否科创板")]
        [Browsable(false)]
        public bool IsKcb
        {
            // Hidden pass-through of the entity's flag, with no setter.
            get { return _entity.IsKcb; }
        }





    }

   
}
