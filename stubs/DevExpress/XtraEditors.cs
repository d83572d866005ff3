// Stand-in for DevExpress.XtraEditors, .XtraEditors.Controls, .XtraEditors.Repository and .XtraEditors.Mask
// (commercial, not served): the form, message box, editors and repository items the Refractometer forms use,
// written over System.Windows.Forms. Editors keep EditValue and raise their change events, also for changes from code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class FormIconOptions
    {
        readonly Form form;
        internal FormIconOptions(Form form) { this.form = form; }
        public Icon Icon { get => form.Icon; set { if (value != null) form.Icon = value; } }
        public Image Image { get; set; }
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = AppearanceObject.For(this);
            IconOptions = new FormIconOptions(this);
        }

        public AppearanceObject Appearance { get; }
        public FormIconOptions IconOptions { get; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>A push button (not a System.Windows.Forms.Button, so BaseForm's type switch stays reachable).</summary>
    public class SimpleButton : ButtonBase
    {
        public SimpleButton()
        {
            Appearance = AppearanceObject.For(this);
        }

        public AppearanceObject Appearance { get; }
        public object StyleController { get; set; }
    }

    /// <summary>A painted text label (not a System.Windows.Forms.Label); grows to fit its text unless AutoSizeMode is None.</summary>
    public class LabelControl : Control
    {
        public LabelControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            TabStop = false;
        }

        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public object StyleController { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (AutoSizeMode != LabelAutoSizeMode.None)
            {
                var size = TextRenderer.MeasureText(Text, Font);
                if (size.Width > Width) Width = size.Width;
            }
            Invalidate();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Every mode except None only widens the label to fit its text and never narrows it,
            // so Vertical acts like Horizontal here; in DevExpress, Vertical keeps the width and
            // grows the height, and automatic sizing also shrinks the label.
            if (AutoSizeMode != LabelAutoSizeMode.None) width = Math.Max(width, TextRenderer.MeasureText(Text, Font).Width);
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>A single-line text editor; EditValue is its text.</summary>
    public class TextEdit : TextBox
    {
        readonly RepositoryItemTextEdit properties;

        public TextEdit()
        {
            properties = CreateProperties();
            properties.Owner = this;
        }

        internal virtual RepositoryItemTextEdit CreateProperties() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties => properties;
        public object StyleController { get; set; }

        public object EditValue
        {
            // EditValue always reads back as the Text string, whatever was assigned, and an
            // assigned null comes back as an empty string; DevExpress keeps the assigned object as
            // EditValue.
            get => Text;
            set => Text = value == null ? "" : Convert.ToString(value);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class ButtonEdit : TextEdit
    {
        internal override RepositoryItemTextEdit CreateProperties() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
    }

    /// <summary>
    /// A drop-down list. EditValue may be set before the items exist: the item equal to it is selected once added.
    /// SelectedIndexChanged fires for changes from code as well.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        object editValue;

        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox();
            Properties.Owner = this;
            Properties.Items.box = this;
        }

        public RepositoryItemComboBox Properties { get; }
        public object StyleController { get; set; }

        public object EditValue
        {
            get => base.SelectedIndex >= 0 ? SelectedItem : editValue;
            set { editValue = value; Resolve(); }
        }

        public override int SelectedIndex
        {
            get => base.SelectedIndex;
            set => base.SelectedIndex = value >= -1 && value < Items.Count ? value : -1;
        }

        internal void Resolve()
        {
            int i = editValue == null ? -1 : Items.IndexOf(editValue);
            if (i >= 0) { if (base.SelectedIndex != i) base.SelectedIndex = i; }
            else if (DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(editValue);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (base.SelectedIndex >= 0) editValue = SelectedItem;
            base.OnSelectedIndexChanged(e);
        }
    }

    /// <summary>A numeric editor; values outside MinValue..MaxValue are clamped (both 0 means no limit).</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit();
            Properties.Owner = this;
            ApplyRange();
        }

        public RepositoryItemSpinEdit Properties { get; }
        public object StyleController { get; set; }
        public event EventHandler EditValueChanged;

        public new decimal Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        public object EditValue
        {
            get => base.Value;
            set => Value = value == null ? 0m : Convert.ToDecimal(value);
        }

        internal void ApplyRange()
        {
            decimal min = Properties.MinValue, max = Properties.MaxValue;
            if (min == 0 && max == 0) { min = -1000000000000m; max = 1000000000000m; }
            else if (max < min) max = 1000000000000m;
            Maximum = Math.Max(Maximum, min);
            Minimum = min;
            Maximum = max;
            DecimalPlaces = Properties.IsFloatValue ? 2 : 0;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>A check box with a caption (a Control holding a CheckBox, not a CheckBox itself).</summary>
    public class CheckEdit : Control
    {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill };

        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Owner = this;
            box.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
            Controls.Add(box);
        }

        public RepositoryItemCheckEdit Properties { get; }
        public object StyleController { get; set; }
        public event EventHandler CheckedChanged;
        public bool Checked { get => box.Checked; set => box.Checked = value; }
        public object EditValue { get => box.Checked; set => box.Checked = value is bool b ? b : Convert.ToBoolean(value); }
        public override string Text { get => box.Text; set => box.Text = value; }
    }

    /// <summary>
    /// A set of radio buttons built from Properties.Items and laid out in Properties.Columns columns. EditValue selects
    /// the item whose Value equals it (numbers of different types compare by value).
    /// </summary>
    public class RadioGroup : Panel
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        object editValue;
        bool building;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup();
            Properties.Owner = this;
            Properties.Items.Changed = Rebuild;
        }

        public RepositoryItemRadioGroup Properties { get; }
        public object StyleController { get; set; }
        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => buttons.FindIndex(b => b.Checked);
            set
            {
                Check(value);
                if (value < 0 || value >= buttons.Count) editValue = null;
            }
        }

        public object EditValue
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i].Value : editValue; }
            set { editValue = value; Check(IndexOf(value)); }
        }

        void Check(int index)
        {
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == index;
        }

        int IndexOf(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                object v = Properties.Items[i].Value;
                if (Equals(v, value)) return i;
                if (v is IConvertible && value is IConvertible && !(v is string) && !(value is string))
                {
                    try { if (Convert.ToDecimal(v) == Convert.ToDecimal(value)) return i; } catch (Exception) { }
                }
            }
            return -1;
        }

        internal void Rebuild()
        {
            building = true;
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled, AutoCheck = true };
                item.Changed = () => rb.Text = item.Description;
                rb.CheckedChanged += OnButtonChanged;
                buttons.Add(rb);
                Controls.Add(rb);
            }
            Check(IndexOf(editValue));
            building = false;
            Arrange();
        }

        void OnButtonChanged(object sender, EventArgs e)
        {
            if (building || !((RadioButton)sender).Checked) return;
            editValue = EditValue;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        void Arrange()
        {
            if (buttons.Count == 0) return;
            int cols = Properties.Columns > 0 ? Properties.Columns : (Width >= Height ? buttons.Count : 1);
            int rows = (buttons.Count + cols - 1) / cols;
            int w = Math.Max(1, ClientSize.Width / cols), h = Math.Max(1, ClientSize.Height / rows);
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].SetBounds(i % cols * w + 2, i / cols * h, w - 2, h);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Arrange();
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo, Glyph, Plus, Minus, Close, OK, Delete, Search, Clear }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum EditValueChangedFiringMode { Default, Buffered }

    public class EditorButton
    {
        public EditorButton() { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
    }

    public class EditorButtonCollection : List<EditorButton> { }

    public class RadioGroupItem
    {
        string description;
        internal Action Changed;
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; this.description = description; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public string Description { get => description; set { description = value; Changed?.Invoke(); } }
    }

    public class RadioGroupItemCollection : IEnumerable
    {
        readonly List<RadioGroupItem> items = new List<RadioGroupItem>();
        internal Action Changed;
        public int Count => items.Count;
        public RadioGroupItem this[int index] => items[index];
        public void AddRange(RadioGroupItem[] range) { items.AddRange(range); Changed?.Invoke(); }
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>Items of a combo box; when the repository item belongs to a ComboBoxEdit they are that box's items.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        internal ComboBoxEdit box;
        readonly ArrayList own = new ArrayList();
        IList List => box != null ? (IList)box.Items : own;
        public int Count => List.Count;
        public void Add(object item) { List.Add(item); box?.Resolve(); }
        public void AddRange(object[] items) { foreach (var i in items) List.Add(i); box?.Resolve(); }
        public void Clear() => List.Clear();
        public IEnumerator GetEnumerator() => List.GetEnumerator();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskSettings
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        /// <summary>
        /// Settings are only recorded and are never applied to the editor, so input is not masked;
        /// DevExpress enforces the configured mask while the user types.
        /// </summary>
        public void Set(string name, object value) => values[name] = value;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings. A repository item either belongs to one editor (its Properties) or to a grid column.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;
        internal Control Owner;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed = () => { if (Owner != null) Appearance.ApplyTo(Owner); };
        }

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; }
        public BorderStyles BorderStyle { get; set; }
        public bool ReadOnly
        {
            get => readOnly;
            // For an owner that is not a text box, read-only disables the whole control, greying
            // it out and blocking focus; a DevExpress read-only editor stays enabled and only
            // refuses edits.
            set { readOnly = value; if (Owner is TextBoxBase t) t.ReadOnly = value; else if (Owner != null) Owner.Enabled = !value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public DevExpress.XtraEditors.Mask.MaskSettings MaskSettings { get; } = new DevExpress.XtraEditors.Mask.MaskSettings();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        /// <summary>
        /// The buttons are only stored and none are drawn, so the editor looks like a plain text
        /// box; DevExpress shows each of these buttons inside the editor.
        /// </summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event EventHandler Click;

        public TextEditStyles TextEditStyle
        {
            get => style;
            set { style = value; if (Owner is ComboBox c) c.DropDownStyle = value == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; }
        }

        internal void RaiseClick(object sender) => Click?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal min, max;
        bool isFloat = true;
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public decimal MinValue { get => min; set { min = value; (Owner as SpinEdit)?.ApplyRange(); } }
        public decimal MaxValue { get => max; set { max = value; (Owner as SpinEdit)?.ApplyRange(); } }
        public bool IsFloatValue { get => isFloat; set { isFloat = value; (Owner as SpinEdit)?.ApplyRange(); } }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public string Caption { get => Owner?.Text; set { if (Owner != null) Owner.Text = value; } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; Owner?.PerformLayout(); } }
    }
}
