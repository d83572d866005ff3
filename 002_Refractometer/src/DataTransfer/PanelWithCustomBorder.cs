/*
 * A Panel that paints a border of one color, width and line style on all four sides of its client
 * area after the normal panel painting; each border property setter invalidates the control so a
 * change shows at once.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace DataTransfer
{
    [ToolboxBitmap(typeof(System.Windows.Forms.Panel)), DefaultProperty("BorderColor")]
    public class PanelWithCustomBorder : Panel
    {
        private Color m_BorderColor = Color.Black;
       
        [Description("边框颜色"), Category("Appearance")]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
                this.Invalidate(); //强制控件重绘
            }
        }
        private int m_BorderWidth = 1;
        [Description("边框宽度"), Category("Appearance")]
        public int BorderWidth
        {
            get { return m_BorderWidth; }
            set
            {
                m_BorderWidth = value;
                this.Invalidate(); //强制控件重绘
            }
        }

        /// <summary>
        /// Starts at the enum's default, ButtonBorderStyle.None, so no border shows until a style
        /// is chosen.
        /// </summary>
        private ButtonBorderStyle m_BorderLineStyle;

        [Description("边框样式"), Category("Appearance")]
        public ButtonBorderStyle BorderLineStyle
        {
            get { return m_BorderLineStyle; }
            set
            {
                m_BorderLineStyle = value;
                this.Invalidate(); //强制控件重绘
            }
        }

        /// <summary>
        /// Read-only and hidden from the property grid, so TabStop cannot be set through this type.
        /// </summary>
        [Browsable(false)]
        public new bool TabStop
        {
            get { return base.TabStop; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after base.OnPaint so the border sits on top of the panel's background.
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                    BorderColor, BorderWidth, BorderLineStyle,//左边
                    BorderColor, BorderWidth, BorderLineStyle,//上边     
                    BorderColor, BorderWidth, BorderLineStyle,//右边
                  BorderColor, BorderWidth, BorderLineStyle);//下边
        }
    }
}
