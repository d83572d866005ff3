// Stand-in for DevExpress.XtraBars (+ .Navigation, .Ribbon, .Docking) and DevExpress.XtraTab (commercial, not served),
// written over System.Windows.Forms. A BarManager builds its bars into ToolStrips (a MenuStrip for a bar with sub menus,
// a StatusStrip for the status bar) inside its BarDockControls; items show captions and images, raise ItemClick,
// keep Checked and hide when their Visibility is Never. The navigation, ribbon, docking and tab types are declared for
// BaseForm's translation switch only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Top = 2, Left = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public SvgImage SvgImage { get; set; }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class LinksInfo : List<LinkPersistInfo> { }
    public class BarItems : List<BarItem> { }
    public class Bars : List<Bar> { }
    public class BarDockControls : List<BarDockControl> { }

    /// <summary>A command shown by one or more ToolStrip items (its links).</summary>
    public class BarItem : Component
    {
        string caption;
        BarItemVisibility visibility;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();

        public BarItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed = () => Views.ForEach(v => v.BackColor = Appearance.BackColor);
        }

        public string Name { get; set; }
        public int Id { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public AppearanceObject Appearance { get; }
        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get => caption;
            set { caption = value; Views.ForEach(v => v.Text = value); }
        }

        public BarItemVisibility Visibility
        {
            get => visibility;
            // Only Never hides the links here, so OnlyInCustomizing items stay visible at run
            // time; DevExpress shows such an item only while the bars are being customized.
            set { visibility = value; Views.ForEach(v => v.Available = value != BarItemVisibility.Never); }
        }

        internal virtual void OnClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        /// <summary>
        /// Only BarLargeButtonItem puts an image on its links; every other item type shows just its
        /// caption and ignores ImageOptions, whereas DevExpress draws a bar item's image when one
        /// is set.
        /// </summary>
        internal virtual ToolStripItem CreateView(bool inMenu) =>
            inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton();

        internal ToolStripItem Link(bool inMenu)
        {
            var v = CreateView(inMenu);
            v.Text = caption;
            v.Name = Name;
            v.Available = visibility != BarItemVisibility.Never;
            if (Appearance.Options.UseBackColor) v.BackColor = Appearance.BackColor;
            if (!(this is BarSubItem)) v.Click += (s, e) => OnClick();
            Views.Add(v);
            return v;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarLargeButtonItem : BarButtonItem
    {
        internal override ToolStripItem CreateView(bool inMenu)
        {
            var v = base.CreateView(inMenu);
            v.Image = ImageOptions.LargeImage ?? ImageOptions.Image ?? ImageOptions.SvgImage?.Render(new Size(32, 32));
            v.ImageScaling = ToolStripItemImageScaling.None; // Mono's ToolStrip draws no image above text: it goes before it
            v.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            v.Padding = new System.Windows.Forms.Padding(8, 2, 8, 2);
            return v;
        }
    }

    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        internal override ToolStripItem CreateView(bool inMenu)
        {
            var v = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            foreach (var link in LinksPersistInfo) v.DropDownItems.Add(link.Item.Link(true));
            return v;
        }
    }

    /// <summary>A check item: a click toggles Checked; every change of Checked, also from code, raises CheckedChanged.</summary>
    public class BarCheckItem : BarItem
    {
        bool isChecked;
        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                foreach (var v in Views)
                {
                    if (v is ToolStripMenuItem m) m.Checked = value;
                    else if (v is ToolStripButton b) b.Checked = value;
                }
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        internal override void OnClick()
        {
            Checked = !Checked;
            base.OnClick();
        }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            var v = base.CreateView(inMenu);
            if (v is ToolStripMenuItem m) m.Checked = isChecked; else ((ToolStripButton)v).Checked = isChecked;
            return v;
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateView(bool inMenu) => new ToolStripStatusLabel();
    }

    public class BarToggleSwitchItem : BarCheckItem { }

    public class BarHeaderItem : BarStaticItem { }

    public class BarEditItem : BarItem
    {
        /// <summary>
        /// The editor is only stored, and the item is linked as a plain button or menu item;
        /// DevExpress hosts this repository editor inside the bar.
        /// </summary>
        public RepositoryItem Edit { get; set; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DrawDragBorder { get; set; } = true;
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
    }

    /// <summary>The strip along one edge of the form in which the manager places its bars.</summary>
    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public bool AllowCustomization { get; set; } = true;
        public bool AllowHtmlText { get; set; }
        public bool AllowItemAnimatedHighlighting { get; set; } = true;
        public bool AllowMdiChildButtons { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public Bars Bars { get; } = new Bars();
        public BarItems Items { get; } = new BarItems();
        public BarDockControls DockControls { get; } = new BarDockControls();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        /// <summary>Builds the bars into strips: a bar with sub menus becomes a MenuStrip, the status bar a StatusStrip.</summary>
        public void EndInit()
        {
            foreach (var item in Items) item.Views.Clear();
            foreach (var dock in DockControls) dock.Controls.Clear();
            foreach (var bar in Bars.OrderByDescending(b => b.DockRow))
            {
                bool menu = bar.LinksPersistInfo.Any(l => l.Item is BarSubItem);
                bool large = bar.LinksPersistInfo.Any(l => l.Item is BarLargeButtonItem);
                ToolStrip strip = bar == StatusBar ? new StatusStrip { SizingGrip = false } : menu ? new MenuStrip() : new ToolStrip();
                strip.Text = bar.Text;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                if (large) strip.ImageScalingSize = new Size(32, 32);
                var style = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left
                    : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                strip.Dock = style == DockStyle.Bottom ? DockStyle.Top : style;
                foreach (var link in bar.LinksPersistInfo) strip.Items.Add(link.Item.Link(menu));
                var host = DockControls.FirstOrDefault(d => d.Dock == style);
                if (host != null) host.Controls.Add(strip); else Form?.Controls.Add(strip);
            }
            foreach (var dock in DockControls.Where(d => d.Controls.Count > 0))
            {
                int extent = dock.Controls.Cast<Control>().Sum(c => dock.Dock == DockStyle.Left || dock.Dock == DockStyle.Right ? c.PreferredSize.Width : c.PreferredSize.Height);
                if (dock.Dock == DockStyle.Left || dock.Dock == DockStyle.Right) dock.Width = extent; else dock.Height = extent;
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public class DockPanel : Panel { }
}

namespace DevExpress.XtraBars.Navigation
{
    public class TabNavigationPage : Panel
    {
        public string Caption { get => Text; set => Text = value; }
    }

    public class TabPane : Control
    {
        /// <summary>
        /// Pages added to this list are neither shown nor hosted as child controls, unlike the
        /// DevExpress TabPane, which displays each page under its own tab.
        /// </summary>
        public List<TabNavigationPage> Pages { get; } = new List<TabNavigationPage>();
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPageGroup
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class RibbonPage
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public class RibbonControl : Control
    {
        /// <summary>
        /// Pages and their groups are only listed, and nothing is drawn for them, unlike the
        /// DevExpress ribbon, which shows them as tabs of command groups.
        /// </summary>
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public DevExpress.XtraBars.BarManager Manager { get; set; }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
