/*
 * Draws a circular gauge inside a panel: an outer ring split into a yellow, a green and a red
 * band, and an inner track over which a rounded value arc grows clockwise from the top. The
 * SizeChanged handler fits a square into the control and derives four concentric rectangles from
 * it. setValue stores the scale and the value and requests a repaint. OnPaint turns those numbers
 * into angles over a 360-degree sweep and fills one closed GraphicsPath per band, resetting the
 * single path field before each one.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System;
// 类名：CircleView
// 修改内容：添加环形进度条
//
namespace DataTransfer
{
    /// <summary>
    /// The border property setters below store the new value and call Invalidate so the control
    /// repaints.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.Panel)), DefaultProperty("BorderColor")]
    public class CircleView : Panel
    {
        #region "属性定义"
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
        /// Hides the inherited TabStop with a read-only property that is kept out of the property
        /// grid, so it cannot be set through a CircleView reference.
        /// </summary>
        [Browsable(false)]
        public new bool TabStop
        {
            get { return base.TabStop; }
        }
        #endregion
        /// <summary>
        /// Ring thicknesses in pixels: the outer colored band is arcWidth thick, a gap of the same
        /// width follows, and the inner track is arcNeiWidth thick; arcNeiWidth also sets the
        /// diameter of the value arc's round caps.
        /// </summary>
        float arcWidth = 6f;
        float arcNeiWidth = 15f;
        /// <summary>
        /// Copied from Width and Height on every resize; OnPaint uses half of each as the ring
        /// center.
        /// </summary>
        int mWidth = 1;
        int mHeight = 1;
        /// <summary>
        /// The outer square and its three insets, ordered from outside to inside; each is square
        /// because its height is taken from a width.
        /// </summary>
        RectangleF m_BackRect = new RectangleF(0, 0, 1, 1);
        RectangleF m_BackInnerRect = new RectangleF(0, 0, 1, 1);
        RectangleF m_BackNeiRect = new RectangleF(0, 0, 1, 1);
        RectangleF m_BackNeiInnerRect = new RectangleF(0, 0, 1, 1);
        /// <summary>
        /// Scale in data units: From and To are the ends of the full circle, Min and Max split the
        /// outer ring into its three colored bands, and Value sets how far the inner arc reaches.
        /// </summary>
        double m_PercentFrom = 0;
        double m_PercentMin = 0;
        double m_PercentValue = 0;
        double m_PercentMax = 100;
        double m_PercentTo = 100;
        Color minColor = Color.Yellow;
        Color normalColor = Color.Green;
        Color maxClor = Color.Red;
        GraphicsPath path = new GraphicsPath();
        public CircleView()
        {

            // Running the handler once here computes the rectangles for the size the control
            // already has; the null EventArgs is never read.
            this.SizeChanged += new EventHandler(this.CircleView_SizeChanged);
            CircleView_SizeChanged(this, null);

        }

        private void CircleView_SizeChanged(object sender, EventArgs e)
        {
            mWidth = this.Width;
            mHeight = this.Height;
            if (mWidth <= 0 || mHeight <= 0)
                return;

            // Centers the largest square that fits, using integer division: a 200x120 control
            // gives a 120-pixel square at left (200-120)/2 = 40, top 0.
            if (mWidth > mHeight)
            {
                m_BackRect = new RectangleF((mWidth - mHeight) / 2, 0, mHeight, mHeight);
            }
            else
            {
                m_BackRect = new RectangleF(0, (mHeight - mWidth) / 2, mWidth, mWidth);
            }
            // Each inner rectangle is inset equally on all sides: for a 120 square, the inner edge
            // of the outer band is 108 wide, the track's outer edge is 96 and its inner edge is
            // 66.
            m_BackInnerRect = new RectangleF(m_BackRect.Left + arcWidth, m_BackRect.Top + arcWidth, m_BackRect.Width - 2 * arcWidth, m_BackRect.Width - 2 * arcWidth);
            m_BackNeiRect = new RectangleF(m_BackRect.Left + arcWidth * 2, m_BackRect.Top + arcWidth * 2, m_BackRect.Width - arcWidth * 4, m_BackRect.Width - arcWidth * 4);
            m_BackNeiInnerRect = new RectangleF(m_BackNeiRect.Left + arcNeiWidth, m_BackNeiRect.Top + arcNeiWidth, m_BackNeiRect.Width - arcNeiWidth * 2, m_BackNeiRect.Width - arcNeiWidth * 2);
        }
        public void setValue(double from, double to, double min, double max, double value)
        {
            m_PercentFrom = from;
            m_PercentTo = to;
            // Min counts only if it lies strictly inside (from, to); otherwise the yellow band
            // collapses to nothing. Max must also lie strictly inside, is raised to Min when
            // smaller, and otherwise becomes To. Example: from 0, to 100, min 60, max 40 gives Min
            // 60 and Max 60, so no green band is drawn.
            if (min > from && min < to)
            {
                m_PercentMin = min;
            }
            else
            {
                m_PercentMin = from;
            }
            if (max > from && max < to)
            {
                if (max > min)
                    m_PercentMax = max;
                else
                    m_PercentMax = min;
            }
            else
            {
                m_PercentMax = to;
            }
            // The value is kept unclamped; OnPaint skips the arc when the value falls outside
            // (from, to).
            m_PercentValue = value;
            this.Invalidate();
        }

        /// <summary>
        /// Changes only the value and keeps the scale from the last call of the other overload.
        /// </summary>
        public void setValue(float value)
        {
            m_PercentValue = value;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The fields start at 1, so nothing is drawn until a real size has been taken, nor while
            // the side is too small for the inner track (54 pixels or less).
            if (mWidth <= 1 || mHeight <= 1 || m_BackNeiInnerRect.Width <= 0)
                return;

            // Band sweeps in degrees, clockwise from twelve o'clock: with from 0, to 100, min 20
            // and max 80, this gives yellow 72, green 288 - 72 = 216 and red 360 - 216 - 72 = 72.
            double minJiao = (m_PercentMin - m_PercentFrom) * 360 / (m_PercentTo - m_PercentFrom);
            double normalJiao = (m_PercentMax - m_PercentFrom) * 360 / (m_PercentTo - m_PercentFrom) - minJiao;
            double maxJiao = 360 - normalJiao - minJiao;

            double valueJiao = (m_PercentValue - m_PercentFrom) * 360 / (m_PercentTo - m_PercentFrom);
            // Integer halves of the client size; because the square is centered, this is also its
            // center to within half a pixel.
            float m_CenterX = mWidth / 2;
            float m_CenterY = mHeight / 2;
            if (minJiao > 0)
            {
                this.path.Reset();
                this.path.FillMode = FillMode.Winding;
                // Each band is one closed outline: the outer arc runs clockwise, a straight edge
                // goes inward at the band's end, then the inner arc runs back counterclockwise to
                // the start. GDI+ measures angles clockwise from three o'clock, so -90 puts the
                // start at the top.
                this.path.AddArc(this.m_BackRect, (float)-90, (float)minJiao);
                // End point on a circle for an angle measured clockwise from the top: x = cx + r
                // sin(a), y = cy - r cos(a); at 90 degrees this is the rightmost point.
                double px1 = m_CenterX + m_BackRect.Width * Sin_Jiao(minJiao) / 2;
                double py1 = m_CenterY - m_BackRect.Width * Cos_Jiao(minJiao) / 2;
                double px2 = m_CenterX + m_BackInnerRect.Width * Sin_Jiao(minJiao) / 2;
                double py2 = m_CenterY - m_BackInnerRect.Width * Cos_Jiao(minJiao) / 2;
                this.path.AddLine((float)px1, (float)py1, (float)px2, (float)py2);
                this.path.AddArc(this.m_BackInnerRect, (float)minJiao - 90, (float)-minJiao);
                this.path.CloseFigure();

                // A new brush is made for each band and disposed right after the fill.
                Brush brush = new SolidBrush(minColor);
                e.Graphics.FillPath(brush, this.path);
                brush.Dispose();
            }

            if (normalJiao > 0)
            {
                this.path.Reset();
                this.path.FillMode = FillMode.Winding;
                this.path.AddArc(this.m_BackRect, (float)minJiao - 90, (float)normalJiao);

                double px1 = m_CenterX + m_BackRect.Width * Sin_Jiao(minJiao + normalJiao) / 2;
                double py1 = m_CenterY - m_BackRect.Width * Cos_Jiao(minJiao + normalJiao) / 2;

                double px2 = m_CenterX + m_BackInnerRect.Width * Sin_Jiao(minJiao + normalJiao) / 2;
                double py2 = m_CenterY - m_BackInnerRect.Width * Cos_Jiao(minJiao + normalJiao) / 2;
                this.path.AddLine((float)px1, (float)py1, (float)px2, (float)py2);
                this.path.AddArc(this.m_BackInnerRect, (float)(minJiao + normalJiao) - 90, (float)-normalJiao);
                this.path.CloseFigure();

                Brush brush = new SolidBrush(normalColor);
                e.Graphics.FillPath(brush, this.path);
                brush.Dispose();
            }
            if (maxJiao > 0)
            {
                this.path.Reset();
                this.path.FillMode = FillMode.Winding;
                this.path.AddArc(this.m_BackRect, (float)(minJiao + normalJiao) - 90, (float)maxJiao);
                // The red band ends back at the top, so its inward edge is the vertical segment at
                // the center's x.
                double px1 = m_CenterX;
                double py1 = m_BackRect.Top;

                double px2 = m_CenterX;
                double py2 = m_BackInnerRect.Top;
                this.path.AddLine((float)px1, (float)py1, (float)px2, (float)py2);
                this.path.AddArc(this.m_BackInnerRect, (float)270, (float)-maxJiao);
                this.path.CloseFigure();

                Brush brush = new SolidBrush(maxClor);
                e.Graphics.FillPath(brush, this.path);
                brush.Dispose();
            }

            // The cap diameter equals the track thickness, so each half-circle cap exactly closes
            // one end of the band.
            float roundWidth = arcNeiWidth;
            this.path.Reset();
            this.path.FillMode = FillMode.Winding;
            // The gray track is a full ring traced the same way as the bands and joined at the
            // top, so one closed figure covers only the space between the two circles.
            this.path.AddArc(this.m_BackNeiRect, (float)-90, (float)360);
            this.path.AddLine(m_CenterX, m_BackNeiRect.Top, m_CenterX, m_BackNeiInnerRect.Top);
            this.path.AddArc(this.m_BackNeiInnerRect, (float)270, (float)-360);
            this.path.CloseFigure();


            Brush nobrush = new SolidBrush(Color.FromArgb(177, 183, 213));
            e.Graphics.FillPath(nobrush, this.path);
            nobrush.Dispose();

            // The value arc is drawn only for values strictly between From and To; equal or
            // outside values leave the bare track.
            if (m_PercentValue > m_PercentFrom && m_PercentValue < m_PercentTo)
            {
                if (valueJiao >= 360)
                {
                    this.path.Reset();
                    this.path.FillMode = FillMode.Winding;
                    this.path.AddArc(this.m_BackNeiRect, (float)-90, (float)360);
                    this.path.AddLine(m_CenterX, m_BackNeiRect.Top, m_CenterX, m_BackNeiInnerRect.Top);
                    this.path.AddArc(this.m_BackNeiInnerRect, (float)270, (float)-360);
                    this.path.CloseFigure();
                    Brush m_VlaueBrush = new SolidBrush(Color.FromArgb(255, 198, 0));
                    e.Graphics.FillPath(m_VlaueBrush, this.path);
                    m_VlaueBrush.Dispose();
                }
                else
                {
                    // The start cap is centered on the track's midline at the top; sweeping 180
                    // degrees from 90 draws its left half, which rounds off the arc's beginning.
                    double roundCenterX = m_BackNeiRect.Left + m_BackNeiRect.Width / 2;
                    double roundCenterY = m_BackNeiRect.Top + roundWidth / 2;

                    RectangleF roundFromRect = new RectangleF((float)(roundCenterX - roundWidth / 2), (float)(roundCenterY - roundWidth / 2), roundWidth, roundWidth);
                    this.path.Reset();
                    this.path.FillMode = FillMode.Winding;
                    this.path.AddArc(roundFromRect, (float)90, (float)180);
                    this.path.AddArc(this.m_BackNeiRect, (float)-90, (float)valueJiao);

                    // Both ends of the arc's cut, this time found with the usual cos and sin of
                    // the GDI+ angle valueJiao - 90. For a value of 25 on a 0-100 scale, valueJiao
                    // is 90, so the points lie at three o'clock on the outer and inner edges of
                    // the track.
                    double px1 = m_BackNeiRect.Width * Cos_Jiao(valueJiao - 90) / 2;
                    px1 += m_BackNeiRect.Width / 2 + m_BackNeiRect.Left;
                    double py1 = m_BackNeiRect.Height * Sin_Jiao(valueJiao - 90) / 2 + m_BackNeiRect.Height / 2 + m_BackNeiRect.Top;

                    double px2 = m_BackNeiInnerRect.Width * Cos_Jiao(valueJiao - 90) / 2;
                    px2 += m_BackNeiInnerRect.Width / 2 + m_BackNeiInnerRect.Left;
                    double py2 = m_BackNeiInnerRect.Height * Sin_Jiao(valueJiao - 90) / 2;
                    py2 += m_BackNeiInnerRect.Height / 2 + m_BackNeiInnerRect.Top;

                    // The end cap is centered midway between those points and swept 180 degrees
                    // clockwise from the outer edge, so it bulges past the arc's end before the
                    // inner arc runs back to the top.
                    roundCenterX = (px1 + px2) / 2;
                    roundCenterY = (py1 + py2) / 2;
                    RectangleF roundToRect = new RectangleF((float)(roundCenterX - roundWidth / 2), (float)(roundCenterY - roundWidth / 2), roundWidth, roundWidth);

                    this.path.AddArc(roundToRect, (float)valueJiao - 90, (float)180);
                    this.path.AddArc(this.m_BackNeiInnerRect, (float)valueJiao - 90, (float)-valueJiao);
                    this.path.CloseFigure();
                    Brush m_VlaueBrush = new SolidBrush(Color.FromArgb(255, 198, 0));
                    e.Graphics.FillPath(m_VlaueBrush, this.path);
                    m_VlaueBrush.Dispose();
                }
            }
        }

        /// <summary>
        /// The angle arrives in degrees and is converted to radians for Math.Sin and Math.Cos.
        /// </summary>
        private double Sin_Jiao(double jiao)
        {
            return Math.Sin(jiao * Math.PI / 180);
        }
        private double Cos_Jiao(double jiao)
        {
            return Math.Cos(jiao * Math.PI / 180);
        }
    }
}
