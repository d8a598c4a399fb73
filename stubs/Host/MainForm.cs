// Part of the host stand-in: the main window. It lists the menus from the settings, opens the
// chosen one by class name from the plug-in assembly, docks it in a page, refreshes it and closes it
// (each open one also when the window closes).
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;

namespace BRITEREX.Host
{
    public class MainForm : Form
    {
        public const string PluginAssembly = "BRITEREX.Menu.Trade.BatchConvert";

        private readonly ListBox _menuList = new ListBox();
        private readonly TabControl _pages = new TabControl();
        private readonly ToolStrip _tools = new ToolStrip();

        public MainForm()
        {
            Text = "交易终端 (host stand-in) - " + HostContext.Settings.OperatorName;
            Size = new Size(1280, 800);
            Font = new Font("WenQuanYi Micro Hei", 9F);

            _menuList.Dock = DockStyle.Left;
            _menuList.Width = 180;
            _menuList.Items.AddRange(HostContext.Settings.Menus.ToArray());
            _menuList.DoubleClick += (s, e) => OpenSelected();

            _pages.Dock = DockStyle.Fill;
            _tools.Items.Add("打开", null, (s, e) => OpenSelected());
            _tools.Items.Add("刷新", null, (s, e) => RefreshCurrent());
            _tools.Items.Add("关闭", null, (s, e) => CloseCurrent());

            Controls.Add(_pages);
            Controls.Add(_menuList);
            Controls.Add(_tools);
        }

        public TabControl Pages
        {
            get { return _pages; }
        }

        private void OpenSelected()
        {
            MenuEntry entry = _menuList.SelectedItem as MenuEntry;
            if (entry != null)
            {
                OpenMenu(entry);
            }
        }

        /// <summary>Creates the menu's class from the plug-in assembly and docks it; null when the class is missing.</summary>
        public OMenuBase OpenMenu(MenuEntry entry)
        {
            Type type = Assembly.Load(PluginAssembly).GetType(entry.ClassName);
            if (type == null)
            {
                MessageBox.Show(this, "插件中没有菜单类: " + entry.ClassName, entry.Caption);
                return null;
            }

            OMenuBase menu = (OMenuBase)Activator.CreateInstance(type);
            menu.Dock = DockStyle.Fill;
            TabPage page = new TabPage(entry.Caption);
            page.Controls.Add(menu);
            _pages.TabPages.Add(page);
            _pages.SelectedTab = page;
            return menu;
        }

        private OMenuBase CurrentMenu
        {
            get
            {
                TabPage page = _pages.SelectedTab;
                return page == null || page.Controls.Count == 0 ? null : page.Controls[0] as OMenuBase;
            }
        }

        public void RefreshCurrent()
        {
            OMenuBase menu = CurrentMenu;
            if (menu != null)
            {
                menu.RefreshData();
            }
        }

        /// <summary>Closing the window closes each open menu as 关闭 does.</summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            for (int i = _pages.TabPages.Count - 1; i >= 0; i--)
            {
                _pages.SelectedIndex = i;
                CloseCurrent();
            }
            base.OnFormClosing(e);
        }

        public void CloseCurrent()
        {
            TabPage page = _pages.SelectedTab;
            OMenuBase menu = CurrentMenu;
            if (menu == null)
            {
                return;
            }
            menu.ClosePlugin();
            // Focus leaves the page first: Mono's tab control fails when the focused page goes.
            ActiveControl = _menuList;
            _pages.TabPages.Remove(page);
            menu.Dispose();
            page.Dispose();
        }
    }
}
