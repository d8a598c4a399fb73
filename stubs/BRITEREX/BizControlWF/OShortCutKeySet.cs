// Stand-in for the host framework's shortcut key settings panel (BRITEREX.BizControlWF
// .OShortCutKeySet): lists the actions of a menu panel with their keys, which the user edits;
// UpDateShortCutKey saves them (XML under IAppPath.ConfigPath, one file per MenuPanelName).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BRITEREX.BaseControlWF;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControlWF
{
    public class OShortCutKeySet : OUserControl
    {
        /// <summary>
        /// Fixed in this stub: every panel starts from these five actions, whatever MenuPanelName
        /// is. A saved file can only replace their keys or add further actions.
        /// </summary>
        private static readonly string[][] localDefaults =
        {
            new[] { "买入", "F1" },
            new[] { "卖出", "F2" },
            new[] { "撤单", "F3" },
            new[] { "下单", "Ctrl+Enter" },
            new[] { "重置", "F5" },
        };

        private readonly DataGridView _grid = new DataGridView();
        private string _menuPanelName;

        public OShortCutKeySet()
        {
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.Columns.Add("Action", "功能");
            _grid.Columns.Add("Key", "快捷键");
            _grid.Columns[0].ReadOnly = true;
            _grid.Columns[0].Width = 120;
            _grid.Columns[1].Width = 160;
            Controls.Add(_grid);
        }

        /// <summary>The panel whose keys are shown; setting it reads its saved keys.</summary>
        public string MenuPanelName
        {
            get { return _menuPanelName; }
            set
            {
                _menuPanelName = value;
                Load(value);
            }
        }

        /// <summary>The keys shown, by action.</summary>
        public Dictionary<string, string> ShortCutKeys
        {
            get
            {
                return _grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value, r => System.Convert.ToString(r.Cells[1].Value));
            }
        }

        /// <summary>Saves the keys shown.</summary>
        public void UpDateShortCutKey()
        {
            _grid.EndEdit();
            XElement root = new XElement("ShortCutKeys",
                ShortCutKeys.Select(p => new XElement("Key", new XAttribute("action", p.Key), new XAttribute("key", p.Value ?? string.Empty))));
            root.Save(PathOf(_menuPanelName));
        }

        private void Load(string panel)
        {
            Dictionary<string, string> keys = localDefaults.ToDictionary(d => d[0], d => d[1]);
            string path = PathOf(panel);
            if (path != null && File.Exists(path))
            {
                foreach (XElement key in XElement.Load(path).Elements("Key"))
                {
                    keys[(string)key.Attribute("action")] = (string)key.Attribute("key");
                }
            }
            _grid.Rows.Clear();
            foreach (KeyValuePair<string, string> key in keys)
            {
                _grid.Rows.Add(key.Key, key.Value);
            }
        }

        private static string PathOf(string panel)
        {
            return Path.Combine(GContext.Get<IAppPath>().ConfigPath, "ShortCutKey_" + (string.IsNullOrEmpty(panel) ? "default" : panel) + ".xml");
        }
    }
}
