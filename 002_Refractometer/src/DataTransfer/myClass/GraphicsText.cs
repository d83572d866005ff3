/*
 * Draws text rotated by an angle on a wrapped Graphics. The rectangle overload measures the
 * unrotated text and takes the bounding box of its rotated corners. It places the box's centre
 * inside the layout rectangle according to the format's alignments, then draws the text centred on
 * that point. The point overload rotates the Graphics transform about the point, draws, and
 * restores the previous transform.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DataTransfer.myClass
{
    public class GraphicsText
    {
        private Graphics _graphics;
        public GraphicsText(Graphics g)
        {
            this._graphics = g;
        }
        public Graphics Graphics
        {
            get { return _graphics; }
            set { _graphics = value; }
        }
        public void DrawString(string s, Font font, Brush brush, RectangleF layoutRectangle, StringFormat format, float angle)
        {
            //计算出文字大小
            SizeF sizeText = _graphics.MeasureString(s, font);
            //计算出文字旋转后分配的矩形大小
            SizeF sizeRotateText = ConvertSize(sizeText, angle);
            PointF point = GetRotatePoint(sizeRotateText, layoutRectangle, format);

            // A copy is used so the caller's format is left unchanged. Centring is forced because
            // point is the centre of the rotated text, not its corner.
            StringFormat format2 = new StringFormat(format);
            format2.Alignment = StringAlignment.Center;
            format2.LineAlignment = StringAlignment.Center;
            DrawString(s, font, brush, point, format2, angle);
            format2.Dispose();
        }
        public void DrawString(string s, Font font, Brush brush, PointF point, StringFormat format, float angle)
        {
            // Each Transform read returns its own matrix copy. Rotating mtxRotate therefore leaves
            // mtxSave intact for restoring afterwards.
            Matrix mtxSave = _graphics.Transform;
            Matrix mtxRotate = _graphics.Transform;

            // Rotating about the anchor makes the text pivot around the point where it is drawn.
            mtxRotate.RotateAt(angle, point);
            _graphics.Transform = mtxRotate;
            _graphics.DrawString(s, font, brush, point,
            format);
            _graphics.Transform = mtxSave;
            mtxRotate.Dispose();
            mtxSave.Dispose();
        }
        /// <summary>
        /// 转换原始文字大小为选择角度后的大小
        /// </summary>
        /// <param name="size"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        private SizeF ConvertSize(SizeF size, float angle)
        {
            System.Drawing.Drawing2D.Matrix mtxRotate = new System.Drawing.Drawing2D.Matrix();
            mtxRotate.Rotate(angle);
            //计算出文字旋转后所占的矩形大小
            PointF[] aptText = new PointF[4];
            // The four corners of the text box, centred on the origin, so rotation keeps the
            // centre fixed. A 100 x 20 box turned 90 degrees becomes 20 x 100.
            aptText[0].X = -size.Width / 2; aptText[0].Y = -size.Height / 2;
            aptText[1].X = -size.Width / 2; aptText[1].Y = size.Height / 2;
            aptText[2].X = size.Width / 2; aptText[2].Y = size.Height / 2;
            aptText[3].X = size.Width / 2; aptText[3].Y = -size.Height / 2;
            mtxRotate.TransformPoints(aptText);
            mtxRotate.Dispose();
            //计算文字选择后的矩形大小
            float maxX = System.Single.MinValue;
            float minX = System.Single.MaxValue;
            float maxY = System.Single.MinValue;
            float minY = System.Single.MaxValue;
            foreach (PointF point in aptText)
            {
                if (point.X < minX)
                    minX = point.X;
                if (point.X > maxX)
                    maxX = point.X;
                if (point.Y < minY)
                    minY = point.Y;
                if (point.Y > maxY)
                    maxY = point.Y;
            }
            SizeF sizeRotateText = new SizeF(maxX - minX, maxY - minY);
            return sizeRotateText;
        }
        private PointF GetRotatePoint(SizeF size, RectangleF layoutRectangle, StringFormat format)
        {
            PointF point = new PointF();
            switch (format.Alignment)
            {
                case StringAlignment.Near:
                    // Near puts the centre half the rotated width inside the left edge, so the box
                    // touches that edge. With Left 0 and width 40, X is 20.
                    point.X = layoutRectangle.Left + size.Width / 2;
                    break;
                case StringAlignment.Center:
                    point.X = (layoutRectangle.Left + layoutRectangle.Right) / 2;
                    break;
                case StringAlignment.Far:
                    point.X = layoutRectangle.Right - size.Width / 2;
                    break;
            }
            switch (format.LineAlignment)
            {
                case StringAlignment.Near:
                    // The vertical placement follows the same pattern using Top, Bottom and the
                    // rotated height.
                    point.Y = layoutRectangle.Top + size.Height / 2;
                    break;
                case StringAlignment.Center:
                    point.Y = (layoutRectangle.Top + layoutRectangle.Bottom) / 2;
                    break;
                case StringAlignment.Far:
                    point.Y = layoutRectangle.Bottom - size.Height / 2;
                    break;
            }
            return point;
        }
    }
}
