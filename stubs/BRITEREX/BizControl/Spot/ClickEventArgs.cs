// Stand-in for the host framework's quote panel click arguments (BRITEREX.BizControl.Spot): the
// price or amount the user clicked.
using System;

namespace BRITEREX.BizControl.Spot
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
