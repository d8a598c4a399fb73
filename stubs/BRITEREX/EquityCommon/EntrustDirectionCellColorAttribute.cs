// Stand-in for the host framework's attribute that colours a grid cell by entrust direction.
using System;

namespace BRITEREX.EquityCommon
{
    /// <summary>
    /// The cell's text is coloured by an entrust direction (buy / sell): the row's field named by
    /// EntrustDirectField, or the cell's own value when none is named.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EntrustDirectionCellColorAttribute : Attribute
    {
        public EntrustDirectionCellColorAttribute()
        {
        }

        public EntrustDirectionCellColorAttribute(string entrustDirectField)
        {
            EntrustDirectField = entrustDirectField;
        }

        public string EntrustDirectField { get; set; }
    }
}
