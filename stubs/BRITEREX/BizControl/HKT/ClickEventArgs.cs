// Stand-in for the host framework's Hong Kong Connect quote panel click arguments
// (BRITEREX.BizControl.HKT): the price or amount the user clicked.
using System;

namespace BRITEREX.BizControl.HKT
{
    public class PriceClickEventArgs : EventArgs
    {
        public double Number { get; set; }
    }

    public class NumClickEventArgs : EventArgs
    {
        public double Number { get; set; }
    }
}
