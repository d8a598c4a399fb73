// Stand-in for the host framework's number helpers (BRITEREX.Common.NumberHelper): zero tests,
// price steps, lot rounding and money display.
using System;

namespace BRITEREX.Common
{
    public static class NumberHelper
    {
        public static bool DoubleEqualZero(double value)
        {
            return Math.Abs(value) < 0.0000001;
        }

        /// <summary>The price cut down to a whole number of price steps (tick 0 leaves it).</summary>
        public static double MinPriceCut(double price, double tick)
        {
            if (tick <= 0)
            {
                return price;
            }
            return Math.Round(Math.Floor(price / tick + 0.0000001) * tick, 4);
        }

        /// <summary>An amount in whole lots: One and All keep it, Auto rounds to the nearest lot,
        /// the other modes round down; under one lot it stays as given.</summary>
        public static long StockNumberFormat(long num, StockNumberMode mode, int minVol)
        {
            if (num <= 0 || minVol <= 0 || num < minVol || mode == StockNumberMode.One || mode == StockNumberMode.All)
            {
                return Math.Max(0, num);
            }
            long lots = mode == StockNumberMode.Auto ? (long)Math.Round((double)num / minVol, MidpointRounding.AwayFromZero) : num / minVol;
            return lots * minVol;
        }

        public static double StockNumberFormat(double num, StockNumberMode mode, int minVol)
        {
            return StockNumberFormat((long)Math.Floor(num), mode, minVol);
        }

        public static double DoubleDivision(double a, double b, int digits, RoundMode round)
        {
            if (DoubleEqualZero(b))
            {
                return 0;
            }
            return Math.Round(a / b, digits, round == RoundMode.Round ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven);
        }

        /// <summary>Money with thousands separators; from 10,000 on in 万 and from 100,000,000 on in 亿,
        /// the unit as the last character.</summary>
        public static string DisplayMoney(decimal value, MoneyShowStyle style, int digits, RoundMode round)
        {
            MidpointRounding mode = round == RoundMode.Round ? MidpointRounding.AwayFromZero : MidpointRounding.ToEven;
            decimal abs = Math.Abs(value);
            if (abs >= 100000000m)
            {
                return Math.Round(value / 100000000m, digits, mode).ToString("N" + digits) + "亿";
            }
            if (abs >= 10000m)
            {
                return Math.Round(value / 10000m, digits, mode).ToString("N" + digits) + "万";
            }
            return Math.Round(value, digits, mode).ToString("N" + digits);
        }

        public static string DisplayMoney(double value, int digits)
        {
            return value.ToString("N" + digits);
        }
    }
}
