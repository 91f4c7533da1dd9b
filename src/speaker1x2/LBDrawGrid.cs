/*
 * Paints the background grid for the curve controls: vertical lines at log-spaced frequencies and
 * horizontal lines every 3 dB, using the same frequency mapping as the curves so lines and curves
 * line up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace speaker1x2
{
    /// <summary>
    /// 曲线底下的网格：对数频率轴 20Hz~22kHz，dB 轴 ±_dbCount/2
    /// </summary>
    class LBDrawGrid : Control
    {
        protected int mTop = 10;
        protected int mBottom;
        protected int _sLeft = 36;
        protected int _sRight = 16;
        protected int _dbCount = 30;
        protected float _times;

        protected Pen _paintCurveLine = new Pen(Color.Yellow, 2);
        protected Pen _penFiterString = new Pen(Color.Lime);
        protected Pen _penFiterQ = new Pen(Color.Orange);
        protected Brush _paintDot = Brushes.White;
        private Pen _penGrid = new Pen(Color.FromArgb(64, 64, 64));
        private Brush _brushText = Brushes.Gray;

        public LBDrawGrid()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Leaves 20 pixels under the plot for frequency labels.
            mBottom = Height - 20;
            base.OnSizeChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int right = Width - _sRight;
            for (int d = 10; d <= 10000; d *= 10)
            {
                for (int m = 1; m < 10; m++)
                {
                    int f = m * d;
                    // Decades 10 to 10000 times 1 to 9 give 20, 30, ..., 20000 once values outside
                    // 20 Hz to 22 kHz are dropped.
                    if (f < fun_public.FcMin || f > fun_public.FcMax) continue;
                    int x = fun_public.fc2int(right, _sLeft, f);
                    g.DrawLine(_penGrid, x, mTop, x, mBottom);
                    // Labels at 20, 50, 100, 200, 500, 1k, 2k, 5k, 10k and 20k.
                    if (m == 1 || m == 2 || m == 5)
                    {
                        string s = f < 1000 ? f.ToString() : (f / 1000) + "k";
                        g.DrawString(s, Font, _brushText, x - g.MeasureString(s, Font).Width / 2, mBottom + 2);
                    }
                }
            }
            int half = _dbCount / 2;
            for (int db = -half; db <= half; db += 3)
            {
                // Integer math: with _dbCount 30, db = +15 lands on mTop and -15 on mBottom,
                // giving 11 lines from -15 to +15.
                int y = mTop + (half - db) * (mBottom - mTop) / _dbCount;
                g.DrawLine(_penGrid, _sLeft, y, right, y);
                g.DrawString(db.ToString(), Font, _brushText, 2, y - Font.Height / 2);
            }
        }
    }
}
