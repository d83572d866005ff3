// Stand-in for DevExpress.Utils, DevExpress.Utils.Svg, DevExpress.Utils.Layout and DevExpress.LookAndFeel
// (commercial, not served): the enums, appearance objects, SVG image holder and table panel the Refractometer
// forms use, written over System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum Locations { Default, Top, Bottom, Left, Right }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }

        internal DataGridViewContentAlignment ToGridAlignment()
        {
            int col = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (DataGridViewContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Colours and font of an element; the owner (if any) applies them to its control when they change.</summary>
    public class AppearanceObject
    {
        Color backColor, foreColor;
        Font font;
        internal Action Changed;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = true; Changed?.Invoke(); } }
        /// <summary>
        /// Kept but never applied in this stub, whereas DevExpress uses it as the second colour of
        /// a gradient background.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = true; Changed?.Invoke(); } }
        public Font Font { get => font; set { font = value; Options.UseFont = true; Changed?.Invoke(); } }

        internal static AppearanceObject For(Control c)
        {
            var a = new AppearanceObject();
            a.Changed = () => a.ApplyTo(c);
            return a;
        }

        internal void ApplyTo(Control c)
        {
            if (Options.UseBackColor && !BackColor.IsEmpty) c.BackColor = BackColor;
            if (Options.UseForeColor && !ForeColor.IsEmpty) c.ForeColor = ForeColor;
            if (Options.UseFont && Font != null) c.Font = Font;
        }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// Holds the bytes of an image resource. Designer code assigns resources to ImageOptions.SvgImage: a byte[]
    /// (a .svg/.png file reference), a Bitmap, or a resx entry of this type all convert to it. Raster bytes are shown;
    /// SVG markup cannot be drawn by GDI+ and shows as an empty image of the item's size.
    /// </summary>
    [TypeConverter(typeof(SvgImageConverter))]
    public class SvgImage
    {
        readonly byte[] data;
        Image image;

        SvgImage(byte[] bytes) { data = bytes; }
        SvgImage(Image img) { image = img; }

        public static implicit operator SvgImage(byte[] bytes) => bytes == null ? null : new SvgImage(bytes);
        public static implicit operator SvgImage(Image img) => img == null ? null : new SvgImage(img);

        internal Image Render(Size size)
        {
            if (image == null && data != null)
            {
                try { image = Image.FromStream(new MemoryStream(data)); } catch (Exception) { }
            }
            return image ?? new Bitmap(size.Width, size.Height);
        }
    }

    public class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) =>
            sourceType == typeof(byte[]) || sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is byte[] b) return (SvgImage)b;
            if (value is string s) return (SvgImage)System.Text.Encoding.UTF8.GetBytes(s);
            return base.ConvertFrom(context, culture, value);
        }
    }
}

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { Absolute, Relative, AutoSize }

    public class TablePanelColumn
    {
        public TablePanelColumn(TablePanelEntityStyle style, float width) { Style = style; Width = width; }
        public TablePanelEntityStyle Style { get; }
        public float Width { get; }
    }

    public class TablePanelRow
    {
        public TablePanelRow(TablePanelEntityStyle style, float height) { Style = style; Height = height; }
        public TablePanelEntityStyle Style { get; }
        public float Height { get; }
    }

    public class TablePanelColumnCollection
    {
        readonly TablePanel owner;
        internal TablePanelColumnCollection(TablePanel owner) { this.owner = owner; }
        public void AddRange(TablePanelColumn[] columns)
        {
            foreach (var c in columns) owner.ColumnStyles.Add(new ColumnStyle(TablePanel.Type(c.Style), c.Width));
            owner.ColumnCount = owner.ColumnStyles.Count;
        }
    }

    public class TablePanelRowCollection
    {
        readonly TablePanel owner;
        internal TablePanelRowCollection(TablePanel owner) { this.owner = owner; }
        public void AddRange(TablePanelRow[] rows)
        {
            foreach (var r in rows) owner.RowStyles.Add(new RowStyle(TablePanel.Type(r.Style), r.Height));
            owner.RowCount = owner.RowStyles.Count;
        }
    }

    /// <summary>A table of relative/absolute rows and columns; each child spans its cell's width, centred vertically.</summary>
    public class TablePanel : TableLayoutPanel, ISupportInitialize
    {
        public TablePanel()
        {
            Columns = new TablePanelColumnCollection(this);
            Rows = new TablePanelRowCollection(this);
        }

        public TablePanelColumnCollection Columns { get; }
        public TablePanelRowCollection Rows { get; }
        /// <summary>
        /// Stored and ignored here, whereas in DevExpress it makes the panel use the skin's cell
        /// indents.
        /// </summary>
        public bool UseSkinIndents { get; set; }

        internal static SizeType Type(TablePanelEntityStyle s) =>
            s == TablePanelEntityStyle.Relative ? SizeType.Percent : s == TablePanelEntityStyle.Absolute ? SizeType.Absolute : SizeType.AutoSize;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.Anchor = AnchorStyles.Left | AnchorStyles.Right;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Skin settings: the stand-in draws plain WinForms and has none (Program.cs only imports the namespace).</summary>
    public class UserLookAndFeel { }
}
