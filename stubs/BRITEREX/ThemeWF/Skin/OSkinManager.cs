// Stand-in for the host framework's skin manager: named colour sets, images and fonts.
using System.Collections.Generic;
using System.Drawing;

namespace BRITEREX.ThemeWF.Skin
{
    /// <summary>
    /// The skin of the light theme: each ColorSetEnum names a colour set (a fore colour for text
    /// sets, a back colour for cell and row backgrounds; None / Empty name no colour), each
    /// ImageSetEnum a small status image; ColorAdapter and FontPools give the fixed colours and
    /// fonts the screens use.
    /// </summary>
    public static class OSkinManager
    {
        public enum ColorSetEnum
        {
            None = 0,
            Empty,
            Amount,
            BackGreen,
            BackGroudColor,
            BackNormal,
            BackRed,
            BackSlateGray,
            BackYellow,
            Blue,
            BodyText,
            CancelableColor,
            CellAmount,
            CellBackColorHasValue,
            CellBackColorNotChange,
            CellEditableColor,
            CellEditableLimitColor,
            CellEditablePriceColor,
            CellErrorColor,
            CellForeActive,
            CellForeNotActive,
            CellPrice,
            CellReportCode,
            CellStockName,
            CellWarnColor,
            ChangedRow,
            ColorYellow,
            CommGreen,
            CommYellow,
            ControlContainerColorSet_RedBoldText,
            DeepGreen,
            EntrustAmount,
            EntrustAmountCellNormalColor,
            EntrustPriceCellNormalColor,
            FontLightSteelBlue,
            FontLink,
            FontOrange,
            FontSecondBlue,
            FourthColor,
            GeneralText,
            Green,
            GridEntrustPrice,
            GridRedYellow,
            GridTableColor,
            GridTradeXiao,
            HKMsgHighColor,
            HKSCouponReferenceInterestRate2,
            HighLight,
            InputControl_LabelColor1,
            InputControl_NumberEditColor1,
            InputControl_NumberEditColor2,
            InputControl_NumberEditColor3,
            ListBack,
            LoginInput,
            Negative,
            NeutralBottomTip,
            NeutralInfo,
            NotEqual,
            NumberColor,
            Positive,
            Read,
            ReadOnlyText,
            ReadonlyColor,
            Red,
            ReferPriceCellNormalColor,
            Remark,
            ReportCode,
            ReportCodeColor,
            ShallowGreen,
            SkinCanAccessColor,
            SkinCodeForeColor,
            SkinDefaultInputColor,
            SkinEvenColor,
            SkinFallingColor,
            SkinRisingColor,
            Stock,
            StockNameColor,
            TextColorForm,
            TextColorFormDark,
            TextColorFormLight,
            TextControlDarkBlue,
            TextForeColor,
            TextForeColorDark,
            TextHightPrice,
            ThirdColor,
            TipPrimary,
            TradeEntructMoney,
            TradeEntructPrice,
            Zero,
            only08,
            zhubiaotizi,
            Color31_动态灰蓝,
            Color32_动态灰绿,
            Color36_动态紫红,
            Color37_动态青灰,
            Color38_动态白色,
            Color40_动态蓝色,
            交易_交易信息表格_证券代码,
            交易_价格字段_固定颜色,
            交易_委托订单字段_保护价_余额,
            交易_委托订单字段_委托数量_当前持仓,
            交易_委托订单字段_委托金额_VIP手续费,
            天蓝色,
            涨跌_现价数字正常平盘颜色,
            涨跌_现价数字正常涨颜色,
            涨跌_现价数字正常跌颜色,
            涨跌_证券名称字段涨跌颜色,
            紫色,
            红色,
            黄色,
        }

        /// <summary>
        /// Status images; 0 is "no image". StratageCreateNewForm casts 498 (a row warned or failed
        /// on the server, cleared before a resend) and 499 (a row that cannot be sent).
        /// </summary>
        public enum ImageSetEnum
        {
            成功_16 = 1,
            失败_16 = 2,
            交易_计算结果_无 = 497,
            交易_计算结果_通过 = 498,
            交易_计算结果_不通过 = 499,
        }

        private static readonly Dictionary<ColorSetEnum, Color> localForeColors = new Dictionary<ColorSetEnum, Color>();
        private static readonly Dictionary<ColorSetEnum, Color> localBackColors = new Dictionary<ColorSetEnum, Color>();
        private static readonly Dictionary<ImageSetEnum, Image> localImages = new Dictionary<ImageSetEnum, Image>();

        static OSkinManager()
        {
            localForeColors[ColorSetEnum.Amount] = Color.FromArgb(0,0,160);
            localBackColors[ColorSetEnum.BackGreen] = Color.FromArgb(220,245,220);
            localBackColors[ColorSetEnum.BackGroudColor] = Color.FromArgb(255,255,255);
            localBackColors[ColorSetEnum.BackNormal] = Color.FromArgb(255,255,255);
            localBackColors[ColorSetEnum.BackRed] = Color.FromArgb(255,225,225);
            localBackColors[ColorSetEnum.BackSlateGray] = Color.FromArgb(225,230,235);
            localBackColors[ColorSetEnum.BackYellow] = Color.FromArgb(255,250,205);
            localForeColors[ColorSetEnum.Blue] = Color.FromArgb(0,0,255);
            localForeColors[ColorSetEnum.BodyText] = Color.FromArgb(51,51,51);
            localForeColors[ColorSetEnum.CancelableColor] = Color.FromArgb(0,102,204);
            localForeColors[ColorSetEnum.CellAmount] = Color.FromArgb(0,0,160);
            localBackColors[ColorSetEnum.CellBackColorHasValue] = Color.FromArgb(255,250,205);
            localBackColors[ColorSetEnum.CellBackColorNotChange] = Color.FromArgb(255,255,255);
            localBackColors[ColorSetEnum.CellEditableColor] = Color.FromArgb(255,255,230);
            localBackColors[ColorSetEnum.CellEditableLimitColor] = Color.FromArgb(255,250,205);
            localBackColors[ColorSetEnum.CellEditablePriceColor] = Color.FromArgb(255,250,205);
            localForeColors[ColorSetEnum.CellErrorColor] = Color.FromArgb(220,0,0);
            localForeColors[ColorSetEnum.CellForeActive] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.CellForeNotActive] = Color.FromArgb(150,150,150);
            localForeColors[ColorSetEnum.CellPrice] = Color.FromArgb(160,0,160);
            localForeColors[ColorSetEnum.CellReportCode] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.CellStockName] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.CellWarnColor] = Color.FromArgb(230,120,0);
            localBackColors[ColorSetEnum.ChangedRow] = Color.FromArgb(255,240,200);
            localForeColors[ColorSetEnum.ColorYellow] = Color.FromArgb(184,134,11);
            localForeColors[ColorSetEnum.CommGreen] = Color.FromArgb(0,140,0);
            localForeColors[ColorSetEnum.CommYellow] = Color.FromArgb(184,134,11);
            localForeColors[ColorSetEnum.ControlContainerColorSet_RedBoldText] = Color.FromArgb(220,0,0);
            localForeColors[ColorSetEnum.DeepGreen] = Color.FromArgb(0,100,0);
            localForeColors[ColorSetEnum.EntrustAmount] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.EntrustAmountCellNormalColor] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.EntrustPriceCellNormalColor] = Color.FromArgb(160,0,160);
            localForeColors[ColorSetEnum.FontLightSteelBlue] = Color.FromArgb(70,110,160);
            localForeColors[ColorSetEnum.FontLink] = Color.FromArgb(0,102,204);
            localForeColors[ColorSetEnum.FontOrange] = Color.FromArgb(230,120,0);
            localForeColors[ColorSetEnum.FontSecondBlue] = Color.FromArgb(40,90,170);
            localForeColors[ColorSetEnum.FourthColor] = Color.FromArgb(120,80,160);
            localForeColors[ColorSetEnum.GeneralText] = Color.FromArgb(51,51,51);
            localForeColors[ColorSetEnum.Green] = Color.FromArgb(0,160,0);
            localForeColors[ColorSetEnum.GridEntrustPrice] = Color.FromArgb(160,0,160);
            localForeColors[ColorSetEnum.GridRedYellow] = Color.FromArgb(220,90,0);
            localForeColors[ColorSetEnum.GridTableColor] = Color.FromArgb(51,51,51);
            localForeColors[ColorSetEnum.GridTradeXiao] = Color.FromArgb(0,120,180);
            localBackColors[ColorSetEnum.HKMsgHighColor] = Color.FromArgb(255,240,200);
            localBackColors[ColorSetEnum.HKSCouponReferenceInterestRate2] = Color.FromArgb(235,245,255);
            localBackColors[ColorSetEnum.HighLight] = Color.FromArgb(205,225,255);
            localForeColors[ColorSetEnum.InputControl_LabelColor1] = Color.FromArgb(80,80,80);
            localForeColors[ColorSetEnum.InputControl_NumberEditColor1] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.InputControl_NumberEditColor2] = Color.FromArgb(160,0,160);
            localForeColors[ColorSetEnum.InputControl_NumberEditColor3] = Color.FromArgb(0,120,0);
            localBackColors[ColorSetEnum.ListBack] = Color.FromArgb(245,245,245);
            localBackColors[ColorSetEnum.LoginInput] = Color.FromArgb(255,255,230);
            localForeColors[ColorSetEnum.Negative] = Color.FromArgb(0,160,0);
            localForeColors[ColorSetEnum.NeutralBottomTip] = Color.FromArgb(128,128,128);
            localForeColors[ColorSetEnum.NeutralInfo] = Color.FromArgb(96,96,96);
            localForeColors[ColorSetEnum.NotEqual] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.NumberColor] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.Positive] = Color.FromArgb(220,0,0);
            localForeColors[ColorSetEnum.Read] = Color.FromArgb(220,0,0);
            localForeColors[ColorSetEnum.ReadOnlyText] = Color.FromArgb(128,128,128);
            localBackColors[ColorSetEnum.ReadonlyColor] = Color.FromArgb(240,240,240);
            localForeColors[ColorSetEnum.Red] = Color.FromArgb(220,0,0);
            localForeColors[ColorSetEnum.ReferPriceCellNormalColor] = Color.FromArgb(96,96,96);
            localForeColors[ColorSetEnum.Remark] = Color.FromArgb(128,128,128);
            localForeColors[ColorSetEnum.ReportCode] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.ReportCodeColor] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.ShallowGreen] = Color.FromArgb(60,179,113);
            localBackColors[ColorSetEnum.SkinCanAccessColor] = Color.FromArgb(235,255,235);
            localForeColors[ColorSetEnum.SkinCodeForeColor] = Color.FromArgb(0,0,160);
            localBackColors[ColorSetEnum.SkinDefaultInputColor] = Color.FromArgb(255,255,230);
            localForeColors[ColorSetEnum.SkinEvenColor] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.SkinFallingColor] = Color.FromArgb(0,160,0);
            localForeColors[ColorSetEnum.SkinRisingColor] = Color.FromArgb(220,0,0);
            localForeColors[ColorSetEnum.Stock] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.StockNameColor] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.TextColorForm] = Color.FromArgb(51,51,51);
            localForeColors[ColorSetEnum.TextColorFormDark] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.TextColorFormLight] = Color.FromArgb(128,128,128);
            localBackColors[ColorSetEnum.TextControlDarkBlue] = Color.FromArgb(225,235,250);
            localForeColors[ColorSetEnum.TextForeColor] = Color.FromArgb(51,51,51);
            localForeColors[ColorSetEnum.TextForeColorDark] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.TextHightPrice] = Color.FromArgb(220,0,0);
            localForeColors[ColorSetEnum.ThirdColor] = Color.FromArgb(0,120,180);
            localForeColors[ColorSetEnum.TipPrimary] = Color.FromArgb(0,102,204);
            localForeColors[ColorSetEnum.TradeEntructMoney] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.TradeEntructPrice] = Color.FromArgb(160,0,160);
            localForeColors[ColorSetEnum.Zero] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.only08] = Color.FromArgb(80,80,80);
            localForeColors[ColorSetEnum.zhubiaotizi] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.Color31_动态灰蓝] = Color.FromArgb(96,125,139);
            localForeColors[ColorSetEnum.Color32_动态灰绿] = Color.FromArgb(104,139,104);
            localForeColors[ColorSetEnum.Color36_动态紫红] = Color.FromArgb(160,32,96);
            localForeColors[ColorSetEnum.Color37_动态青灰] = Color.FromArgb(90,120,120);
            localForeColors[ColorSetEnum.Color38_动态白色] = Color.FromArgb(64,64,64);
            localForeColors[ColorSetEnum.Color40_动态蓝色] = Color.FromArgb(30,90,200);
            localForeColors[ColorSetEnum.交易_交易信息表格_证券代码] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.交易_价格字段_固定颜色] = Color.FromArgb(160,0,160);
            localForeColors[ColorSetEnum.交易_委托订单字段_保护价_余额] = Color.FromArgb(230,120,0);
            localForeColors[ColorSetEnum.交易_委托订单字段_委托数量_当前持仓] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.交易_委托订单字段_委托金额_VIP手续费] = Color.FromArgb(0,0,160);
            localForeColors[ColorSetEnum.天蓝色] = Color.FromArgb(0,150,220);
            localForeColors[ColorSetEnum.涨跌_现价数字正常平盘颜色] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.涨跌_现价数字正常涨颜色] = Color.FromArgb(220,0,0);
            localForeColors[ColorSetEnum.涨跌_现价数字正常跌颜色] = Color.FromArgb(0,160,0);
            localForeColors[ColorSetEnum.涨跌_证券名称字段涨跌颜色] = Color.FromArgb(0,0,0);
            localForeColors[ColorSetEnum.紫色] = Color.FromArgb(128,0,128);
            localForeColors[ColorSetEnum.红色] = Color.FromArgb(220,0,0);
            localForeColors[ColorSetEnum.黄色] = Color.FromArgb(184,134,11);
        }

        /// <summary>The fore colour of a colour set, or Color.Empty when the set has none.</summary>
        public static Color GetForeColor(ColorSetEnum colorSet)
        {
            Color color;
            return localForeColors.TryGetValue(colorSet, out color) ? color : Color.Empty;
        }

        /// <summary>The back colour of a colour set, or Color.Empty when the set has none.</summary>
        public static Color GetBackColor(ColorSetEnum colorSet)
        {
            Color color;
            return localBackColors.TryGetValue(colorSet, out color) ? color : Color.Empty;
        }

        /// <summary>The 16x16 image of a status, or null for 0 / an unknown value.</summary>
        public static Image GetImage(ImageSetEnum imageSet)
        {
            lock (localImages)
            {
                Image image;
                if (!localImages.TryGetValue(imageSet, out image))
                {
                    switch (imageSet)
                    {
                        case ImageSetEnum.成功_16:
                        case ImageSetEnum.交易_计算结果_通过:
                            image = DrawMark(Color.FromArgb(0, 160, 0), true);
                            break;
                        case ImageSetEnum.失败_16:
                            image = DrawMark(Color.FromArgb(220, 0, 0), false);
                            break;
                        case ImageSetEnum.交易_计算结果_不通过:
                            image = DrawMark(Color.FromArgb(230, 120, 0), false);
                            break;
                        case ImageSetEnum.交易_计算结果_无:
                            image = DrawMark(Color.FromArgb(170, 170, 170), null);
                            break;
                        default:
                            return null;
                    }
                    localImages[imageSet] = image;
                }
                return image;
            }
        }

        /// <summary>
        /// The image behind a result key: BRITEREX.Authority.OSkinManager's "Green16" / "Red16" and
        /// EquityCommon.BatchOne.BatchDealResultImage's "成功" / "失败".
        /// </summary>
        public static Image GetImage(string resourceKey)
        {
            switch (resourceKey)
            {
                case "Green16":
                case "成功":
                    return GetImage(ImageSetEnum.成功_16);
                case "Red16":
                case "失败":
                    return GetImage(ImageSetEnum.失败_16);
                default:
                    return null;
            }
        }

        private static Image DrawMark(Color color, bool? tick)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            using (Pen pen = new Pen(Color.White, 2))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.FillEllipse(brush, 1, 1, 14, 14);
                if (tick == true)
                {
                    g.DrawLines(pen, new[] { new Point(4, 8), new Point(7, 11), new Point(12, 5) });
                }
                else if (tick == false)
                {
                    g.DrawLine(pen, 5, 5, 11, 11);
                    g.DrawLine(pen, 11, 5, 5, 11);
                }
            }
            return bitmap;
        }

        /// <summary>Fixed text colours of the screens.</summary>
        public static class ColorAdapter
        {
            public static Color 字体_常规
            {
                get { return Color.FromArgb(51, 51, 51); }
            }

            public static Color 错误字体
            {
                get { return Color.FromArgb(220, 0, 0); }
            }

            public static Color 交易状态文字_正在进行中
            {
                get { return Color.FromArgb(0, 102, 204); }
            }

            public static Color 交易状态文字_完成
            {
                get { return Color.FromArgb(0, 140, 0); }
            }

            public static Color 交易状态文字_停用拒绝
            {
                get { return Color.FromArgb(128, 128, 128); }
            }

            public static Color 交易状态文字_异常
            {
                get { return Color.FromArgb(220, 0, 0); }
            }
        }

        /// <summary>Shared fonts (created once, never disposed by callers).</summary>
        public static class FontPools
        {
            private static readonly Font localDefault = new Font("Microsoft YaHei UI", 9F);
            private static readonly Font localArial9 = new Font("Arial", 9F);
            private static readonly Font localYaHei10 = new Font("Microsoft YaHei", 10F);

            public static Font 字体_默认
            {
                get { return localDefault; }
            }

            public static Font Arail9
            {
                get { return localArial9; }
            }

            public static Font MicrosoftYaHei10
            {
                get { return localYaHei10; }
            }
        }
    }
}
