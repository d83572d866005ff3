/*
 * Defines three WinForms controls that show an image or what lies beneath them. The first is a
 * flat button over a stretched resource image. The second is a text box holding an image that a
 * helper paints over white. The third is a panel that fills itself with its back colour at
 * adjustable alpha and adds an optional dashed border. The panel sets extended style 0x20
 * (WS_EX_TRANSPARENT) and leaves its background unpainted, so controls behind it show through
 * before OnPaint layers the fill and border on top. The Opacity and BorderStyle setters clamp or
 * store the value, then call Invalidate to repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;    
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace DataTransfer.myControl
{
    [ToolboxBitmap(typeof(Button)), DefaultProperty("BorderCorner")]    
    public class myButton : Button
    {
        /// <summary>
        /// Corner value for the designer; assigning it through BorderCorner triggers a repaint.
        /// </summary>
        int m_BorderCorner = 10;
        /// <summary>
        /// A flat style with zero border size removes the standard button frame, so only the
        /// stretched background image is visible.
        /// </summary>
        public myButton()
        {
            BackgroundImage = Properties.Resources.按钮背景;
            BackgroundImageLayout = ImageLayout.Stretch;
            BackColor = Color.Transparent;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
        }

        [Description("边框宽度"), Category("Appearance"), DisplayName("边框宽度")]
        public int BorderCorner
        {
            set
            {
                m_BorderCorner = value;
                Invalidate();
            }
            get { return m_BorderCorner; }
        }
        Color m_outColor = Constant.lightBlue;
        /// <summary>
        /// The setter ignores the requested colour and always stores Color.Transparent, so the
        /// background image stays uncovered whatever colour a designer or caller assigns.
        /// </summary>
        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = Color.Transparent;
            }
        }
    }

    /// <summary>
    /// BackImage only stores the image; it appears when OnEraseBkgnd is called with a Graphics to
    /// draw on.
    /// </summary>
    internal class MyTextBox : TextBox
    {
        //编辑框的背景图片
        [Description("编辑框的背景图片"), Category("Appearance"), DisplayName("背景图片")]
        public Image BackImage
        {
            set { backImage = value; }
            get { return backImage; }
        }

        //使WINDOWS GDI+可用的函数
        [DllImport("gdi32", EntryPoint = "SetBkMode")]
        private static extern int SetBkMode(IntPtr hdc, int bkMode);
        [DllImport("gdi32", EntryPoint = "SetTextColor")]
        private static extern int SetTextColor(IntPtr hdc, int color);
        [DllImport("gdi32", EntryPoint = "GetStockObject")]
        private static extern IntPtr GetStockObject(int fnobject);

        private const int WM_ERASEBKGND = 0x0014;
        private const int WM_CTLCOLOREDIT = 0x0133;
        private const int TRANSPARENT = 1;
        private const int NULL_BRUSH = 5;
        public MyTextBox()
        {
        }

        /// <summary>
        /// Whites out the whole client area, then draws the image at its own size from the top-left
        /// corner, so any part it doesn't cover stays white. The Graphics passed in is disposed
        /// here, so the caller must not use it afterwards.
        /// </summary>
        protected void OnEraseBkgnd(Graphics gs)
        {
            //参数分别是图像的XY坐标，宽，高
            gs.FillRectangle(Brushes.White, 0, 0, Width, Height);
            if (backImage != null)//贴背景图
            {
                gs.DrawImage(backImage, 0, 0);
            }
            gs.Dispose();
        }

        private Image backImage = null;
    }   


    /// <summary>
    /// 使用例子：
    /// TransparentPanel t = new TransparentPanel();  
    /// t.Size = new Size(429 , 246);
    /// t.Location = new Point(3, 153);
    /// t.Parent = tabPage1;
    /// t.BackColor = Color.Red;
    /// t.Opacity = 70;
    /// t.SendToBack();
    /// </summary>
    public class TransparentPanel : System.Windows.Forms.Control
    {
        #region Fields(4)
        private System.Drawing.Color _borderColor;
        private DashStyle _borderStyle;
        private int _borderWidth = 1;
        /// <summary>
        /// Alpha for the fill, from 0 (fully see-through) to 255 (opaque); the default 125 is about
        /// half.
        /// </summary>
        private int _opacity = 125;

        #endregion Fields

        #region Constructors(1)    
        public TransparentPanel()
        {
        }
        #endregion Constructors

        #region Properties(4)

        [Category("Custom"), Description("Border Color")]
        public Color BorderColor
        {
            get
            {
                return this._borderColor;
            }
            set
            {
                this._borderColor = value;
            }
        }

        [Category("Custom"), DefaultValue(1), Description("Border Width")]
        public int BorderWidth
        {
            get
            {
                return this._borderWidth;
            }
            set
            {
                // Dont set negative borderwith.
                if (value < 0) value = 0;
                // A stored 0 means OnPaint draws no border at all.
                this._borderWidth = value;
            }
        }

        [Category("Custom"), DefaultValue(DashStyle.Solid), Description("Border Style")]
        public DashStyle BorderStyle
        {
            get { return this._borderStyle; }
            set
            {
                this._borderStyle = value;
                this.Invalidate();
            }
        }

        [Bindable(true), Category("Custom"), DefaultValue(125),
        Description("背景的透明度. 有效值0-255")]
        public int Opacity
        {
            set
            {
                // Clamps to the 0-255 range that Color.FromArgb accepts for alpha; for example,
                // 300 becomes 255 and -5 becomes 0.
                if (value > 255) value = 255;
                else if (value < 0) value = 0;
                _opacity = value;
                this.Invalidate();
            }
            get { return _opacity; }
        }
        #endregion Properties

        #region Methods(3)

        // Protected Methods(3) 

        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The transparent extended style lets the windows beneath paint first. With the
                // empty OnPaintBackground, nothing opaque erases them before this control draws.
                cp.ExStyle |= 0x20;
                return cp;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Opacity 0 skips the fill entirely. With BackColor Red and Opacity 70, the rectangle
            // is filled with ARGB(70, 255, 0, 0).
            if (_opacity > 0)
            {
                SolidBrush brush = new SolidBrush(
                    Color.FromArgb(_opacity, this.BackColor));
                e.Graphics.FillRectangle(brush,
                    ClientRectangle);
                brush.Dispose();
            }
            if (_borderWidth > 0)
            {
                Pen pen = new Pen(this._borderColor, this._borderWidth);
                pen.DashStyle = this._borderStyle;
                // Width - 1 and Height - 1 keep the right and bottom edges inside the control,
                // because DrawRectangle covers one pixel beyond the given size.
                e.Graphics.DrawRectangle(pen,
                    0, 0,
                    Width - 1, Height - 1);
                pen.Dispose();
            }
        }

        #endregion Methods
    }
}
