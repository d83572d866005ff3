// Stand-in for DevExpress.XtraLayout and DevExpress.XtraLayout.Utils (commercial, not served): the layout control and
// items the Refractometer forms use, written over System.Windows.Forms. The controls keep the bounds the designer gave
// them (scaled with the layout control's size); the layout control paints item captions, group frames and tab headers,
// hides the controls of hidden items and groups, and shows only the selected page of a tabbed group.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum InsertType { Left, Right, Top, Bottom }

    /// <summary>
    /// A class here, so an item's Padding or Spacing can be null, which the caption painter covers
    /// with its default of 3, whereas the DevExpress Padding is a struct.
    /// </summary>
    public class Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInGroups }
    public enum SimpleLabelAutoSizeMode { None, Horizontal, Vertical }

    public class LayoutCustomizationFormOptions
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>A panel whose children keep their designer bounds; the layout items above them are painted here.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        const int RootIndent = 13, GroupIndent = 16, GroupCaption = 43, TabCaption = 45, DefaultPad = 3;
        readonly Dictionary<Control, Rectangle> design = new Dictionary<Control, Rectangle>();
        readonly HashSet<Control> hidden = new HashSet<Control>();
        readonly List<(Rectangle rect, TabbedControlGroup group, LayoutControlGroup page)> tabHeaders = new List<(Rectangle, TabbedControlGroup, LayoutControlGroup)>();
        LayoutControlGroup root;
        Size designSize;

        public LayoutControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public LayoutCustomizationFormOptions OptionsCustomizationForm { get; } = new LayoutCustomizationFormOptions();

        public LayoutControlGroup Root
        {
            get => root;
            set { root = value; if (value != null) value.ownerControl = this; }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            designSize = Size;
            foreach (Control c in Controls) design[c] = c.Bounds;
            UpdateItems();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            UpdateItems();
        }

        /// <summary>Hides the controls of hidden items (and shows again those it hid) after a visibility or page change.</summary>
        internal void UpdateItems()
        {
            if (root == null) return;
            foreach (var item in All(root).OfType<LayoutControlItem>())
            {
                var c = item.Control;
                if (c == null || c.Parent != this) continue;
                if (!Shown(item)) { if (hidden.Add(c)) c.Visible = false; }
                else if (hidden.Remove(c)) c.Visible = true;
            }
            Invalidate();
        }

        static IEnumerable<BaseLayoutItem> All(BaseLayoutItem item)
        {
            yield return item;
            if (item is LayoutGroup g)
                foreach (BaseLayoutItem child in g.Children)
                    foreach (var d in All(child)) yield return d;
        }

        static bool Shown(BaseLayoutItem item)
        {
            for (var i = item; i != null; i = i.Parent)
            {
                // Only Never hides an item here, so an OnlyInCustomization item still shows at
                // runtime, whereas DevExpress shows such items only in customization mode.
                if (i.Visibility == LayoutVisibility.Never) return false;
                if (i.Parent is TabbedControlGroup t && t.ShownPage != i) return false;
            }
            return true;
        }

        // ---- geometry (designer coordinates, then scaled to the current size) ----

        float ScaleX => designSize.Width > 0 ? (float)Width / designSize.Width : 1;
        float ScaleY => designSize.Height > 0 ? (float)Height / designSize.Height : 1;

        Rectangle ToScreen(Rectangle r) =>
            Rectangle.FromLTRB((int)(r.Left * ScaleX), (int)(r.Top * ScaleY), (int)(r.Right * ScaleX), (int)(r.Bottom * ScaleY));

        /// <summary>Designer-space rectangle of an item: its parent's content origin plus its Location.</summary>
        Rectangle ItemRect(BaseLayoutItem item)
        {
            if (item.Parent == null) return new Rectangle(Point.Empty, designSize);
            var o = ContentOrigin(item.Parent);
            return new Rectangle(o.X + item.Location.X, o.Y + item.Location.Y, item.Size.Width, item.Size.Height);
        }

        Point ContentOrigin(LayoutGroup g)
        {
            var r = ItemRect(g);
            if (g.Parent is TabbedControlGroup) return r.Location;
            if (g is TabbedControlGroup) return new Point(r.X + GroupIndent, r.Y + TabCaption);
            var lg = (LayoutControlGroup)g;
            if (lg.GroupBordersVisible) return new Point(r.X + GroupIndent, r.Y + GroupCaption);
            return g.Parent == null || lg.EnableIndentsWithoutBorders == DefaultBoolean.True ? new Point(r.X + RootIndent, r.Y + RootIndent) : r.Location;
        }

        /// <summary>
        /// Each control is placed by scaling the bounds it had at EndInit by how much the layout
        /// control has grown or shrunk, and labels are only moved. DevExpress instead sizes every
        /// control from its item's size, constraints and caption area, so item sizes set later
        /// change nothing here.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (designSize.Width <= 0 || designSize.Height <= 0) return;
            foreach (var pair in design)
            {
                var c = pair.Key;
                if (c.Parent != this || c.Dock != DockStyle.None) continue;
                var r = ToScreen(pair.Value);
                if (c is DevExpress.XtraEditors.LabelControl) c.Location = r.Location;
                else c.Bounds = r;
            }
        }

        // ---- painting ----

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            tabHeaders.Clear();
            if (root == null || designSize.Width <= 0) return;
            foreach (var item in All(root))
            {
                if (!Shown(item)) continue;
                var r = ToScreen(ItemRect(item));
                switch (item)
                {
                    case TabbedControlGroup t: PaintTabs(e.Graphics, t, r); break;
                    case LayoutControlGroup g when g.GroupBordersVisible && !(g.Parent is TabbedControlGroup): PaintGroup(e.Graphics, g, r); break;
                    case LayoutControlItem i: PaintCaption(e.Graphics, i, r); break;
                    case SimpleLabelItem s: DrawText(e.Graphics, s, s.Text, r, s.HAlign(HorzAlignment.Near)); break;
                }
            }
        }

        void PaintGroup(Graphics g, LayoutControlGroup group, Rectangle r)
        {
            r.Inflate(-2, -2);
            if (group.TextVisible)
            {
                var head = new Rectangle(r.X, r.Y, r.Width, Math.Min(r.Height, 28));
                using (var b = new SolidBrush(SystemColors.ControlLight)) g.FillRectangle(b, head);
                DrawText(g, group, group.Text, Rectangle.Inflate(head, -8, 0), HorzAlignment.Near);
            }
            g.DrawRectangle(SystemPens.ControlDark, r);
        }

        void PaintTabs(Graphics g, TabbedControlGroup t, Rectangle r)
        {
            r.Inflate(-2, -2);
            int x = r.X + 4;
            foreach (LayoutControlGroup page in t.Children.OfType<LayoutControlGroup>().Where(p => p.Visibility != LayoutVisibility.Never))
            {
                var w = TextRenderer.MeasureText(page.Text ?? "", Font).Width + 20;
                var head = new Rectangle(x, r.Y + 4, w, 26);
                bool selected = page == t.ShownPage;
                using (var b = new SolidBrush(selected ? SystemColors.Window : SystemColors.ControlLight)) g.FillRectangle(b, head);
                g.DrawRectangle(selected ? SystemPens.Highlight : SystemPens.ControlDark, head);
                DrawText(g, page, page.Text, head, HorzAlignment.Center);
                tabHeaders.Add((head, t, page));
                x += w + 2;
            }
            g.DrawRectangle(SystemPens.ControlDark, Rectangle.FromLTRB(r.Left, r.Top + 30, r.Right, r.Bottom));
        }

        void PaintCaption(Graphics g, LayoutControlItem item, Rectangle r)
        {
            if (!item.TextVisible || string.IsNullOrEmpty(item.Text) || item.Control == null) return;
            var c = item.Control.Bounds;
            var pad = item.Padding ?? new Utils.Padding(DefaultPad, DefaultPad, DefaultPad, DefaultPad);
            var size = TextRenderer.MeasureText(item.Text, item.CaptionFont(Font));
            Rectangle t;
            if (item.TextLocation == Locations.Top)
                t = Rectangle.FromLTRB(c.Left, r.Top + pad.Top, c.Right, c.Top);
            else if (item.TextLocation == Locations.Right)
                t = Rectangle.FromLTRB(c.Right + 2, c.Top, r.Right, c.Bottom);
            else if (item.TextLocation == Locations.Bottom)
                t = Rectangle.FromLTRB(c.Left, c.Bottom, c.Right, r.Bottom);
            else
                t = Rectangle.FromLTRB(Math.Min(r.Left + pad.Left, c.Left - size.Width - 4), c.Top, c.Left - 4, c.Bottom);
            DrawText(g, item, item.Text, t, item.HAlign(HorzAlignment.Near));
        }

        void DrawText(Graphics g, BaseLayoutItem item, string text, Rectangle r, HorzAlignment h)
        {
            var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis |
                (h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : h == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
            TextRenderer.DrawText(g, text ?? "", item.CaptionFont(Font), r, ForeColor, flags);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var h in tabHeaders)
                if (h.rect.Contains(e.Location)) { h.group.SelectedTabPage = h.page; return; }
        }
    }

    /// <summary>An element of the layout tree: a control item, a caption, an empty space or a group.</summary>
    public abstract class BaseLayoutItem : ISupportInitialize
    {
        string text;
        LayoutVisibility visibility;
        internal LayoutGroup Parent;
        internal LayoutControl ownerControl;

        internal LayoutControl Owner => Parent != null ? Parent.Owner : ownerControl;
        internal void Changed() => Owner?.UpdateItems();

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public string Text { get => text; set { text = value; Owner?.Invalidate(); } }
        public bool TextVisible { get; set; } = true;
        /// <summary>
        /// TextSize, TextAlignMode and TextToControlDistance are only stored. A caption is measured
        /// from its text and ends 4 pixels before the control, while DevExpress sizes the caption
        /// area from these settings.
        /// </summary>
        public Size TextSize { get; set; }
        public Locations TextLocation { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public Point Location { get; set; }
        public Size Size { get; set; }
        public int Height { get => Size.Height; set => Size = new Size(Size.Width, value); }
        /// <summary>
        /// MinSize, MaxSize and SizeConstraintsType are only stored, while DevExpress uses them to
        /// bound an item's size when the constraints are Custom.
        /// </summary>
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public bool AllowHotTrack { get; set; }
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutVisibility Visibility { get => visibility; set { visibility = value; Changed(); } }

        internal Font CaptionFont(Font fallback) => AppearanceItemCaption.Options.UseFont && AppearanceItemCaption.Font != null ? AppearanceItemCaption.Font : fallback;
        internal HorzAlignment HAlign(HorzAlignment fallback) =>
            AppearanceItemCaption.Options.UseTextOptions && AppearanceItemCaption.TextOptions.HAlignment != HorzAlignment.Default ? AppearanceItemCaption.TextOptions.HAlignment : fallback;

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public VertAlignment ContentVertAlignment { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem { }

    /// <summary>
    /// Nothing paints a separator here, while DevExpress draws it as a thin line.
    /// </summary>
    public class SimpleSeparator : BaseLayoutItem { }

    public class SimpleLabelItem : BaseLayoutItem
    {
        public SimpleLabelAutoSizeMode AutoSizeMode { get; set; }
    }

    /// <summary>Items of a group, or pages of a tabbed group.</summary>
    public class LayoutItemCollection : IEnumerable
    {
        readonly LayoutGroup owner;
        readonly List<BaseLayoutItem> items = new List<BaseLayoutItem>();
        internal LayoutItemCollection(LayoutGroup owner) { this.owner = owner; }
        public int Count => items.Count;
        public BaseLayoutItem this[int index] => items[index];
        public void Add(BaseLayoutItem item) { item.Parent = owner; items.Add(item); owner.Changed(); }
        public void AddRange(BaseLayoutItem[] range) { foreach (var i in range) { i.Parent = owner; items.Add(i); } owner.Changed(); }
        public void RemoveAt(int index) { items[index].Parent = null; items.RemoveAt(index); owner.Changed(); }
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public abstract class LayoutGroup : BaseLayoutItem
    {
        internal abstract LayoutItemCollection Children { get; }
    }

    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup() { Items = new LayoutItemCollection(this); }
        public LayoutItemCollection Items { get; }
        internal override LayoutItemCollection Children => Items;
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;

        public LayoutControlItem AddItem(string text, Control control)
        {
            // The new item gets no Location or Size, and a control added after EndInit keeps its
            // own bounds and is never rescaled. DevExpress places the new item below the existing
            // ones.
            var item = new LayoutControlItem { Text = text, Control = control };
            Owner?.Controls.Add(control);
            Items.Add(item);
            return item;
        }

        public LayoutControlGroup AddGroup(LayoutControlGroup newGroup, BaseLayoutItem baseItem, InsertType insertType)
        {
            var b = baseItem ?? this;
            newGroup.Location = insertType == InsertType.Bottom ? new Point(b.Location.X, b.Location.Y + b.Size.Height)
                : insertType == InsertType.Right ? new Point(b.Location.X + b.Size.Width, b.Location.Y) : b.Location;
            newGroup.Size = insertType == InsertType.Left || insertType == InsertType.Right ? new Size(newGroup.Size.Width, b.Size.Height) : new Size(b.Size.Width, newGroup.Size.Height);
            Items.Add(newGroup);
            return newGroup;
        }

        public void RemoveAt(int index) => Items.RemoveAt(index);
    }

    /// <summary>A set of pages (groups) in one place; only the selected page's controls show.</summary>
    public class TabbedControlGroup : LayoutGroup
    {
        LayoutControlGroup selected;
        public TabbedControlGroup() { TabPages = new LayoutItemCollection(this); }
        public LayoutItemCollection TabPages { get; }
        internal override LayoutItemCollection Children => TabPages;
        /// <summary>
        /// Reads null until set, even though the first visible page is shown, whereas DevExpress
        /// reports the page it shows.
        /// </summary>
        public LayoutControlGroup SelectedTabPage { get => selected; set { selected = value; Changed(); } }

        internal BaseLayoutItem ShownPage =>
            selected != null && selected.Visibility != LayoutVisibility.Never ? selected
            : TabPages.Cast<BaseLayoutItem>().FirstOrDefault(p => p.Visibility != LayoutVisibility.Never);
    }
}
