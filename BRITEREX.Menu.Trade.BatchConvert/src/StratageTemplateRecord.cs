/*
 * Holds trading strategy templates and stores them as XML in StratageTemplate.xml under the
 * configured config folder. StratageTemplateEntity is one template: a few properties show in a
 * grid, and the rest hold hidden order settings. StratageTemplateRecord keeps two template lists
 * and MaxId behind a static Instance that reads the file on first access. Save writes the record
 * it is called on back to the same file. Changes are only written when Save is called, and a
 * failed save is logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.BizControlWF.GridControls;
using System.IO;
namespace BRITEREX.Menu.Trade.BatchConvert
{
    //方案模板
    public class StratageTemplateEntity : ICloneable
    {
        [DisplayName("方案编号")]
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnVisible(true)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public int StratageId { get; set; }		//方案编号
        [DisplayName("方案名称")]
        [BizControlWF.GridControls.ColumnVisible(true)]
        [BizControlWF.GridControls.ColumnEditor]
        [BizControlWF.GridControls.ColumnWidth(115)]
        [Browsable(true)]
        public string StratageName { get; set; }	//方案名称
        [DisplayName("方案类型")]
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnVisible(true)]
        [BizControlWF.GridControls.ColumnEditor(Readonly = false)]
        [BizControlWF.GridControls.ColumnWidth(115)]
        public string TemplateTypeName 		//模板类型（港股通 OR 沪深）
        {
            get
            {
                // Every import type gets its name, the 互换单 panel's 示例模板 kinds as well; any
                // other value shows as an empty string in the grid.
                if (TemplateType == ImportType.港股通)
                {
                    // Gives the member name itself, so 港股通 shows as "港股通".
                    return ImportType.港股通.ToString();
                }
                else if (TemplateType == ImportType.沪深股票基金)
                {
                    return ImportType.沪深股票基金.ToString();
                }
                else if (TemplateType == ImportType.示例模板_同处一地 || TemplateType == ImportType.示例模板_不同处一地)
                {
                    // Gives the member name as it stands, underscore included, for example
                    // "示例模板_同处一地".
                    return TemplateType.ToString();
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Hidden from the grid; TemplateTypeName is the visible form of this value.
        /// </summary>
        [DisplayName("方案类型")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public ImportType TemplateType { get; set; }
        [DisplayName("删除")]
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(20, 20, 20)]
        [BizControlWF.GridControls.ColumnOperatType(ColumnOperatType.DeleteButton, 20)]
        public string Del
        {
            get;
            set;
        }
        [DisplayName("下单顺序")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public string OrderArbitrage { get; set; }		//下单顺序
        [DisplayName("下单方式-触发类型")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public string TriggerType { get; set; } 		//下单方式（是否轮间下单 默认不转换而下单 否则持续转换为全部成交或者剩余数量为0）
        [DisplayName("下单方式-每轮委托值")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public double TriggerValue { get; set; }		//下单方式（轮间委托值）
        [DisplayName("下单方式-第二腿触发委托比例")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public double SecondFlagTriggerPercent { get; set; } 	//下单方式（第二腿触发委托比例）
        [DisplayName("轮次顺序-下一轮触发比例")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public double EachFinishedPercent { get; set; }	//轮次顺序（下个方案需要上个方案的触发比例来实现先买后卖、先卖后买的顺序 后续选择了该方案需要灰化上一个方案）
        [DisplayName("轮次顺序-每轮间隔时间")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public int EntrustIntervalEx { get; set; }			//轮次顺序（轮次间隔时间）
        /// <summary>
        /// This price mode and the Shanghai, Shenzhen and STAR Market ones below are single chars.
        /// Until they are assigned, they hold '\0'.
        /// </summary>
        [DisplayName("价格模式")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public char EntrustPriceType { get; set; }		//价格类型（涨跌幅和实时价）
        [DisplayName("上海价格模式")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public char SHPriceType { get; set; }   		//价格类型（涨跌幅和实时价）
        [DisplayName("深圳价格模式")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public char SZPriceType { get; set; }   		//价格类型（涨跌幅和实时价）
        [DisplayName("科创价格模式")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public char KCPriceType { get; set; }   		//价格类型（涨跌幅和实时价）
        [DisplayName("价格偏移点数")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public int PriceIntervals { get; set; } 		//价格间隔
        [DisplayName("极限价格类型")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public char LimitPriceType { get; set; }		//极限价格类型
        [DisplayName("极限价格")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public double LimitPrice { get; set; }  		//极限价格
        [DisplayName("撤单间隔")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public int CancelIntervals { get; set; }    	//撤单间隔
        [DisplayName("下单时机")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public int EntrustTime { get; set; }			//下单时机
        [DisplayName("敞口比例")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public double GapRatio { get; set; }    	//敞口比例
        [DisplayName("卖出价格")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public double SellPrice { get; set; }		//卖出价格
        [DisplayName("买入价格")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public double BuyPrice { get; set; }    	//买入价格
        [DisplayName("涨跌差值")]
        [Browsable(false)]
        [BizControlWF.GridControls.ColumnVisible(false)]
        [BizControlWF.GridControls.ColumnFont(true)]
        public double UpDownLimit { get; set; }		//转债涨跌差值限制
        /// <summary>
        /// Copies every property into a new object without running a constructor. Strings are
        /// shared, but they can't change in place, so the copy can be edited on its own.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    public class StratageTemplateRecord
    {
        /// <summary>
        /// Starts as null and is set once, on the first read of Instance, from the file or as an
        /// empty record; later reads return the same object.
        /// </summary>
        private static StratageTemplateRecord _instance = null;
        #region 属性
        /// <summary>
        /// Set to 0 by the constructor and saved with the lists; nothing in this file raises it.
        /// </summary>
        public int MaxId { get; set; }
        public List<StratageTemplateEntity> BatchConvertTemplates { get; set; } //批量转换的模板数据
        public List<StratageTemplateEntity> StockConvertTemplates { get; set; } //正股下单的模板数据
        #endregion
        /// <summary>
        /// Instance falls back to this constructor when loading fails, so a new record always
        /// starts with both lists empty rather than null.
        /// </summary>
        public StratageTemplateRecord()
        {
            this.MaxId = 0;
            BatchConvertTemplates = new List<StratageTemplateEntity>();
            StockConvertTemplates = new List<StratageTemplateEntity>();
        }
        public static StratageTemplateRecord Instance
        {
            get
            {
                if (null == _instance)
                {
                    // Built again on each load. For example, a ConfigPath of "config" gives
                    // "config\StratageTemplate.xml" on Windows.
                    string filePath = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "StratageTemplate.xml");
                    try
                    {
                        _instance = FormHelper.XmlDeserializeObject<StratageTemplateRecord>(File.ReadAllText(filePath));
                    }
                    catch
                    {
                        // Any failure, such as a missing file, a read error or bad XML, leaves an
                        // empty record with MaxId 0. The file on disk is left alone until Save
                        // replaces it.
                        _instance = new StratageTemplateRecord();
                    }
                }
                return _instance;
            }
        }
        public void Save()
        {
            try
            {
                // Uses the same path as Instance, so a save is read back on the next start.
                string filePath = Path.Combine(GContext.Get<IAppPath>().ConfigPath, "StratageTemplate.xml");
                // CreateText creates the file or empties an existing one. What is written is the
                // whole of this record, not a merge with the old file.
                using (StreamWriter mesbs = File.CreateText(filePath))
                {
                    // Serializes this record, whichever one it is. Saving a separately built
                    // record replaces the file, while the cached Instance keeps its own contents.
                    mesbs.Write(FormHelper.ObjectSerializeXml(this));
                }

            }
            catch (Exception ex)
            {
                // The error is only logged and not rethrown, so the caller gets no sign that the
                // save failed.
                GContext.Get<ILogManager>().LogException("StratageTemplateRecord", "保存数据库时，发生异常。", ex);
            }
        }
    }
}
