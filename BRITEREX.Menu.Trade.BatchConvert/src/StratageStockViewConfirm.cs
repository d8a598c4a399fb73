/*
 * Wraps one strategy order view entity as a row model for a confirmation grid. Each property's
 * attributes set its column's header, width, colors, font and number format, and Browsable decides
 * whether the column is shown. Most getters read straight through to the wrapped entity on every
 * call, so a row reflects later changes to that entity. The confirm result, confirm and tip texts,
 * protect price and market name are held in this class's own fields and can be set from outside.
 */
using System;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
namespace BRITEREX.Menu.Trade.BatchConvert
{
    /// <summary>
    /// 策略订单查看确认
    /// </summary>
    public class StratageStockViewConfirm : IConfirmModel
    {
        /// <summary>
        /// Assigned once in the constructor and read by most getters, so it must not be null.
        /// </summary>
        private StratageOrderViewEntity _entity;
        private ConfirmType confirmResult;
        private string confirmStr;
        private string tipStr;
        /// <summary>
        /// Backing value for ProtectEntrustPriceD, copied from the entity at construction rather
        /// than read live.
        /// </summary>
        private double prostr;
        /// <summary>
        /// Backing value for MarketName; it stays null until a caller assigns it.
        /// </summary>
        string marketName;
        /// <summary>
        /// A null entity makes the constructor throw NullReferenceException when the protect price
        /// is read from it.
        /// </summary>
        public StratageStockViewConfirm(StratageOrderViewEntity entity)
        {
            this._entity = entity;
            // Each new row starts as OK until something sets ConfirmResult to another value.
            this.confirmResult = EquityCommon.ConfirmType.OK;
            // Because the price is copied here, later changes to the entity's protect price do not
            // reach this row, while the setter can still override it.
            this.ProtectEntrustPriceD = entity.ProtectEntrustPrice;
        }
        /// <summary>
        /// 确认结果
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public BRITEREX.EquityCommon.ConfirmType ConfirmResult
        {
            // A plain field read, kept out of the grid by Browsable(false).
            get
            {
                return confirmResult;
            }
            set
            {
                confirmResult = value;
            }
        }
        /// <summary>
        /// 确认提示信息
        /// </summary>
        [ColumnWidth(70)]
        [System.ComponentModel.DisplayName("提示")]
        [System.ComponentModel.Browsable(false)]
        public string ConfirmStr
        {
            get
            {
                return confirmStr;
            }
            set
            {
                confirmStr = value;
            }
        }

        /// <summary>
        /// Hidden like ConfirmStr, but it has its own backing field, so setting one does not change
        /// the other.
        /// </summary>
        [System.ComponentModel.DisplayName("提示信息")]
        [System.ComponentModel.Browsable(false)]
        public string TipStr
        {
            get
            {
                return tipStr;
            }
            set
            {
                tipStr = value;
            }
        }
        /// <summary>
        /// Shown column that reads the entity on each access, so the grid always gets the entity's
        /// current code.
        /// </summary>
        [ColumnWidth(70)]
        [ColumnColor(OSkinManager.ColorSetEnum.LoginInput, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue)]
        [ColumnFont(true)]
        [System.ComponentModel.DisplayName("证券代码")]
        [System.ComponentModel.Browsable(true)]
        public string ReportCode
        {
            get
            {
                return this._entity.ReportCode;
            }
        }

        [ColumnWidth(70)]
        [ColumnColor(OSkinManager.ColorSetEnum.TextHightPrice, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue)]
        [System.ComponentModel.DisplayName("证券名称")]
        [System.ComponentModel.Browsable(true)]
        public string StockName
        {
            get
            {
                return this._entity.StockName;
            }
        }

        [System.ComponentModel.DisplayName("委托方向代码")]
        [System.ComponentModel.Browsable(false)]
        public int EntrustDirect
        {
            get { return this._entity.EntrustDirect; }
        }

        /// <summary>
        /// The attribute names EntrustDirect by string, so renaming that hidden property would
        /// break the link between this column's color and the direction code.
        /// </summary>
        [EntrustDirectionCellColor("EntrustDirect")]
        [System.ComponentModel.DisplayName("委托方向")]
        [ColumnWidth(65)]
        [System.ComponentModel.Browsable(true)]
        public string EntrustDirectName
        {
            get
            {
                return this._entity.EntrustDirectionName;
            }
        }
        /// <summary>
        /// Hidden raw price; LimitPriceText is the shown column with the same header.
        /// </summary>
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Customer, "{0:N3}")]
        [System.ComponentModel.DisplayName("极限价格")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.TradeEntructPrice, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue)]
        [System.ComponentModel.Browsable(false)]
        public double LimitPrice
        {
            get
            {
                return this._entity.LimitPrice;
            }
        }

        /// <summary>
        /// The text comes from InsComm.ConvertInsPrice, which is given the entity's market number,
        /// stock type and direction along with the raw limit price. The displayed text therefore
        /// depends on those inputs as well as on the price.
        /// </summary>
        [ColumnWidth(80)]
        [System.ComponentModel.DisplayName("极限价格")]
        [ColumnColor(OSkinManager.ColorSetEnum.TradeEntructPrice, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue)]
        [System.ComponentModel.Browsable(true)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Customer, "{0:N3}")]
        public string LimitPriceText
        {
            get
            {
                return InsComm.ConvertInsPrice(this._entity.MarketNo, this._entity.StockType, this._entity.EntrustDirect, this._entity.LimitPrice, false);
            }
        }
        /// <summary>
        /// Hidden string form; a reference of 0.05 formats as "Delta 0.05". EntrustPriceReferenceD
        /// is the shown numeric column with the same header.
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Customer, "{0:N3}")]
        [ColumnWidth(115)]
        [System.ComponentModel.DisplayName("委托价格")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.TradeEntructMoney, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue)]
        [System.ComponentModel.Browsable(false)]
        public string EntrustPriceReference
        {
            get { return string.Format("Delta {0}", this._entity.EntrustPriceReference); }
        }

        [ColumnWidth(115)]
        [System.ComponentModel.DisplayName("委托价格")]
        [ColumnColor(OSkinManager.ColorSetEnum.TradeEntructMoney, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue)]
        [System.ComponentModel.Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Customer, "{0:N3}")]
        public double EntrustPriceReferenceD
        {
            get { return this._entity.EntrustPriceReference; }
        }

        /// <summary>
        /// Hidden; it returns the constructor's snapshot unless a caller has set a new value.
        /// </summary>
        [ColumnWidth(115)]
        [System.ComponentModel.DisplayName("限价保护")]
        [ColumnColor(OSkinManager.ColorSetEnum.TradeEntructMoney, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue)]
        [System.ComponentModel.Browsable(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Customer, "{0:N3}")]
        public double ProtectEntrustPriceD
        {
            get { return prostr; }
            set { prostr = value; }
        }

        /// <summary>
        /// This property has no setter, so its edit format attribute cannot change the amount
        /// through it.
        /// </summary>
        [ColumnWidth(100)]
        [ColumnFont(true)]
        [System.ComponentModel.DisplayName("委托数量")]
        [ColumnColor(OSkinManager.ColorSetEnum.EntrustAmount, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue)]
        [System.ComponentModel.Browsable(true)]
        [CellNumberEditFormat("N0", 100000000.000, 0.000)]
        public double EntrustAmount
        {
            get
            {
                return this._entity.EntrustAmount;
            }
        }

        /// <summary>
        /// Hidden columns like this one still read live from the entity, so code that uses them
        /// gets current values.
        /// </summary>
        [System.ComponentModel.DisplayName("可卖数量")]
        [System.ComponentModel.Browsable(false)]
        public double SellAvailableAmount
        {
            get { return this._entity.SellAvailableAmount; }
        }

        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Customer, "{0:N0}")]
        [ColumnFont(true)]
        [System.ComponentModel.DisplayName("当前持仓量")]
        [ColumnColor(OSkinManager.ColorSetEnum.EntrustAmount, OSkinManager.ColorSetEnum.TextControlDarkBlue, OSkinManager.ColorSetEnum.TextControlDarkBlue)]
        [System.ComponentModel.Browsable(false)]
        public double CurrentPositionAmount
        {
            get { return this._entity.CurrentPositionAmount; }
        }

        /// <summary>
        /// The MarketName translation attribute names this property by string as its key, so it
        /// must keep this name.
        /// </summary>
        [System.ComponentModel.DisplayName("市场ID")]
        [System.ComponentModel.Browsable(false)]
        public int MarketNo
        {
            get { return this._entity.MarketNo; }
        }

        /// <summary>
        /// The attribute names the market cache table type, the MarketName value and the MarketNo
        /// key, all by string; the property itself only stores what it is given.
        /// </summary>
        [CellTranslateAttribute(typeof(StratageStockViewConfirm), typeof(IMarketCacheTable), "MarketName", new string[] { "MarketNo" }, new Type[] { })]
        [System.ComponentModel.DisplayName("交易市场")]
        [ColumnWidth(80)]
        [System.ComponentModel.Browsable(true)]
        public string MarketName
        {
            get { return marketName; }
            set { marketName = value; }
        }

        /// <summary>
        /// A hidden flag read from the entity on each access.
        /// </summary>
        [System.ComponentModel.DisplayName("是否科创板")]
        [System.ComponentModel.Browsable(false)]
        public bool IsKcb
        {
            get { return this._entity.IsKcb; }
        }
    }
}
