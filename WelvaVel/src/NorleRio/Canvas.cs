using System;
using System.Drawing;

namespace NorleRio
{
    /*
     Portable interface to Drawing
     */
    class Canvas
    {
        private PointF[] points = new PointF[] { };

        private float fxScale = (float)15.4;

        private float fyScale = (float)15.4;
        
        private System.Drawing.Pen fPen;

        private System.Drawing.Font fFont;

        private System.Drawing.Graphics g;

        /// <summary>
        /// Mono's libgdiplus places printed text in points (1/72 inch) whatever the page unit,
        /// while lines and images follow it; text positions in 1/100 inch are scaled by this.
        /// </summary>
        public static readonly float TextScale = Type.GetType("Mono.Runtime") != null ? 0.72f : 1f;

        public Canvas(System.Drawing.Graphics graphics)
        {
            g = graphics;
        }
        public float xS(int i)
            /*
            scales the value parameter of the stroke( ) method by the
            proper amount 
            
            // 500 mm = 7.9929 inches * 100 dpi = 792.99 dots
            // 700 mm = 12 inches * 100 dpi = 1200 dots
            // Screen Res is 96 dpi for Graphics image object
            7.9929 * 96 = 767.2704 dots / 500 mm
            767.2704/500 = 1.534
            12 * 96 = 1152 / 700 mm
            768/500 = 1.65
            *
            * CSSX
            500 mm = 19.4 inches * 96 dpi = 1862 dots
            12.5" * 96 = 1200 dots
            1862/1200 = 1.552
            */
        {
            // Negative coordinates are mirrored to positive values rather than kept, so -150 and
            // 150 map to the same point.
            if (i < 0) i = -i;
            // This divides by 15.4, so a raw value of 154 becomes 10 drawing units.
            return i / fxScale;
        }
        public float yS(int i)
        {
            if (i < 0) i = -i;
            return i / fyScale;
        }
        /// <summary>
        /// Pen to use when drawing a rectangle, ellipse or point
        /// </summary>
        public System.Drawing.Pen pen
        {
            set { fPen = value; }
        }
        /// <summary>
        /// Font to use when drawing text
        /// </summary>
        public System.Drawing.Font font
        {
            set { fFont = value; }
        }
        /// <summary>
        /// Returns a float representing the font scaled for the image
        /// </summary>
        /// <param name="i">value passed</param>
        /// <returns></returns>
        public float fontSize(int i)
        {
            if (i < 0) i = -i;
            // Zero is raised to 1 so the result is never zero; for example 44 gives 2.0 and 0
            // gives about 0.045.
            if (i < 1) i = 1;
            return i / 22f;
        }
        /// <summary>
        /// Returns a scaled value for the pen using
        /// better resolution than default float
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public float penSize(int i)
        {
            if (i < 0) i = -i;
            if (i < 1) i = 1;
            // For example, a value of 28 gives a pen width of 2.0, and 0 is raised to 1, giving
            // about 0.071.
            return i / 14f;
        }

        /// <summary>
        /// Collect the values.  Adds a point to PointF[]
        /// </summary>
        /// <param name="x">x coord</param>
        /// <param name="y">y coord</param>
        public void AddPoint(int x, int y)
        {
            // The array grows by one element per point, so a line with n points costs n copies of
            // the array.
            Array.Resize(ref points, points.Length + 1);
            points[points.Length - 1] = new PointF(xS(x), yS(y));
        }

        /// <summary>
        /// Draw the completed line
        /// </summary>
        public void DrawLine()
        {
            g.DrawLines(this.fPen, points);
            // The buffer is cleared after drawing so the next line starts fresh.
            // Graphics.DrawLines needs at least two points and throws otherwise, and in that case
            // the buffer is left uncleared.
            Array.Resize(ref points, 0);
        }

        /// <summary>
        /// Draw a hollow rectangle
        /// </summary>
        /// <param name="left">x coord</param>
        /// <param name="top">y coord</param>
        /// <param name="right">x coord</param>
        /// <param name="bottom">y coord</param>
        public void RectScaled(int left, int top, int right, int bottom)
        {
            PointF[] LPoints = new PointF[5];
            LPoints[0].X = xS(left);
            LPoints[0].Y = yS(top);
            LPoints[1].X = xS(right);
            LPoints[1].Y = yS(top);
            LPoints[2].X = xS(right);
            LPoints[2].Y = yS(bottom);
            LPoints[3].X = xS(left);
            LPoints[3].Y = yS(bottom);
            LPoints[4].X = xS(left);
            // The fifth point repeats the first so that DrawLines closes the outline.
            LPoints[4].Y = yS(top);

            g.DrawLines(this.fPen, LPoints);
        }

        /// <summary>
        /// Draws a rectangle outline
        /// </summary>
        /// <param name="left">x coord</param>
        /// <param name="top">y coord</param>
        /// <param name="right">x coord</param>
        /// <param name="bottom">y coord</param>
        public void FillRectScaled(int left, int top, int right, int bottom)
        {
            RectangleF r = RectangleF.FromLTRB(xS(left), yS(top), xS(right), yS(bottom));
            // Width and height are the scaled differences from left and top.
            g.DrawRectangle(this.fPen, r.X, r.Y, r.Width, r.Height);
        }
        /// <summary>
        /// Draws text using default font
        /// </summary>
        /// <param name="x">x coord</param>
        /// <param name="y">y coord</param>
        /// <param name="Text">text string</param>
        public void DrawString(int x, int y, string Text)
        {
            g.DrawString(Text, fFont, System.Drawing.Brushes.Black, new PointF(xS(x) * TextScale, yS(y) * TextScale));
        }
        /// <summary>
        /// Draws a jpg or bitmap
        /// </summary>
        /// <param name="x">x coord</param>
        /// <param name="y">y coord</param>
        /// <param name="jpgName">file name including the file ext</param>
        public void DrawImage(int x, int y, string jpgName)
        {
            // The file is loaded on every call and disposed once drawn, which frees the file.
            System.Drawing.Image jpgImage = System.Drawing.Image.FromFile(jpgName);
            // The image is drawn at half its pixel size and is not passed through the xS or yS
            // scale.
            float lw = jpgImage.Width / 2f;
            float lh = jpgImage.Height / 2f;

            RectangleF rf = new RectangleF(xS(x), yS(y), lw, lh);
            g.DrawImage(jpgImage, rf);
            jpgImage.Dispose();
        }
    }
}
