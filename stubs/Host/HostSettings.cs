// Part of the host stand-in: reads HostSettings.xml beside the exe.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace BRITEREX.Host
{
    public class MenuEntry
    {
        public string MenuNo { get; set; }
        public string Caption { get; set; }
        public string ClassName { get; set; }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class HostSettings
    {
        public string OperatorNo { get; private set; }
        public string OperatorName { get; private set; }
        public int CompanyId { get; private set; }
        public string ConfigPath { get; private set; }
        public List<MenuEntry> Menus { get; private set; }
        public List<int> MenuRights { get; private set; }

        public static string DefaultPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HostSettings.xml"); }
        }

        public static HostSettings Load(string path)
        {
            XElement root = XDocument.Load(path).Root;
            XElement op = root.Element("Operator");
            string configPath = (string)root.Element("ConfigPath");
            return new HostSettings
            {
                OperatorNo = (string)op.Attribute("no"),
                OperatorName = (string)op.Attribute("name"),
                CompanyId = (int)op.Attribute("companyId"),
                ConfigPath = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), configPath),
                Menus = root.Element("Menus").Elements("Menu").Select(m => new MenuEntry
                {
                    MenuNo = (string)m.Attribute("no"),
                    Caption = (string)m.Attribute("caption"),
                    ClassName = (string)m.Attribute("class")
                }).ToList(),
                MenuRights = root.Element("MenuRights").Elements("Right").Select(r => (int)r.Attribute("no")).ToList()
            };
        }
    }
}
