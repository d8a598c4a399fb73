// Stand-in for the host framework's attribute naming the licence a menu needs.
using System;

namespace BRITEREX.Authority
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MenuRequiredLICAttribute : Attribute
    {
        public MenuRequiredLICAttribute(string licNo, string description)
        {
            LicNo = licNo;
            Description = description;
        }

        public string LicNo { get; private set; }

        public string Description { get; private set; }
    }
}
