/*
 * Draws the summed response curve of the EQ bands (PEQs) and two Xover points over the LBDrawGrid
 * plot, with a labelled marker for each. InitPEQs and InitXover create the points and the per-band
 * arrays. On a size change, reArray sizes every buffer to one entry per plot column; colPEQ and
 * colXover then compute each band's curve through CColEQ and CColHLpf and place its marker, and
 * colOverlay adds the enabled curves into _lineAll. OnPaint draws that sum, the markers and, when
 * EnabledMouseQ is on, the Q handles of the selected PEQ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace speaker1x2
{
    /// <summary>
    /// 曲线绘图空间
    /// </summary>
    class LBDrawBand : LBDrawGrid
    {
        protected static readonly int _rectR = 7;
        /// <summary>
        /// Longest gap in pixels between a PEQ marker and its Q handle: Q 0.27 puts the handle 40
        /// pixels out, and Q 15 puts it against the marker.
        /// </summary>
        protected int LineWidthQ = 40;
        protected Rectangle _rectQLeft = new Rectangle(0, 0, _rectR, _rectR);
        protected Rectangle _rectQRight = new Rectangle(0, 0, _rectR, _rectR);
        public CEQPoint[] PEQs;
        public CHLpfPoint[] Xover;
        private string[] _stringPEQs;

        private string[] _stringXover;

        protected bool[] _displayPEQs;
        protected bool[] _displayXover;

        protected Rectangle[] _rectPEQs;
        protected Rectangle[] _rectXover;

        /// <summary>
        /// Holds one summed value per plot column. _linePEQs and _lineXover hold each band's own
        /// values, and the _fline arrays hold the matching screen points.
        /// </summary>
        private double[] _lineAll;
        private double[][] _linePEQs;
        private double[][] _lineXover;

        private Point[] _flineAll;
        private Point[][] _flinePEQs;
        private Point[][] _flineXover;

        /// <summary>
        /// Index of the selected band. Values of PEQs.Length and above mean Xover[_drawI -
        /// PEQs.Length], and drawQRect draws no Q handles for those.
        /// </summary>
        protected int _drawI = 0;

        /// <summary>
        /// LBDrawMouse reads this to stop the two Xover Fc values from crossing while one of them
        /// is dragged.
        /// </summary>
        public bool EnabledBoundXoverFc;
        public bool EnabledMouseQ;

        #region size 指定Pen

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            drawLines(e.Graphics);
        }
        /// <summary>
        /// Draws nothing until a band set exists and reArray has allocated _flineAll. PEQ markers
        /// are circles and Xover markers are squares, each with its label centred inside and
        /// shifted by one pixel.
        /// </summary>
        private void drawLines(Graphics canvas)
        {
            if (PEQs == null && Xover == null) return;
            if (_flineAll == null) return;

            canvas.DrawLines(_paintCurveLine, _flineAll);

            Font f = new Font(Font.FontFamily, 8, FontStyle.Regular, GraphicsUnit.Point, 0);

            SizeF size;
            float x, y;

            if (PEQs != null)
            {
                for (int i = 0; i < PEQs.Length; i++)
                {
                    if (_displayPEQs[i])
                    {
                        size = canvas.MeasureString(_stringPEQs[i], f);
                        x = (_rectPEQs[i].Width - size.Width) / 2;
                        y = (_rectPEQs[i].Height - size.Height) / 2;

                        canvas.DrawArc(_penFiterString, _rectPEQs[i], 0, 360);
                        canvas.DrawString(_stringPEQs[i], f, _paintDot, _rectPEQs[i].Left + x + 1, _rectPEQs[i].Top + y + 1);
                    }
                }
            }
            for (int i = 0; Xover != null && i < Xover.Length; i++)
            {
                if (Xover[i] != null && _displayXover[i])
                {
                    size = canvas.MeasureString(_stringXover[i], f);
                    x = (_rectXover[i].Width - size.Width) / 2;
                    y = (_rectXover[i].Height - size.Height) / 2;

                    canvas.DrawRectangle(_penFiterString, _rectXover[i]);
                    canvas.DrawString(_stringXover[i], f, _paintDot, _rectXover[i].Left + x + 1, _rectXover[i].Top + y + 1);
                }
            }
            f.Dispose();

            drawQRect(canvas);
        }

        private void drawQRect(Graphics canvas)
        {
            if (!EnabledMouseQ || PEQs == null || _drawI >= PEQs.Length) return;

            _rectQLeft.Y = _rectPEQs[_drawI].Top + (_rectPEQs[_drawI].Height - _rectQLeft.Height) / 2;
            _rectQRight.Y = _rectQLeft.Y;
            float qMax = 15, qMin = 0.27f;
            // Maps Q onto the handle gap using the same 0.27-15 range as CEQPoint.Q. For example,
            // Q 1.41 gives q = 13.59/14.73 = 0.92 and w = (int)36.9 = 36, so each handle sits 36
            // pixels beyond its side of the marker.
            float q = (qMax - PEQs[_drawI].Q.Value) / (qMax - qMin);
            int w = (int)(LineWidthQ * q);
            _rectQRight.X = _rectPEQs[_drawI].Right + w;
            _rectQLeft.X = _rectPEQs[_drawI].Left - w - _rectQLeft.Width;

            Point left = new Point(_rectQLeft.Right, _rectQLeft.Top + _rectQLeft.Height / 2);
            Point l2 = new Point(_rectPEQs[_drawI].Left, left.Y);

            Point right = new Point(_rectPEQs[_drawI].Right, left.Y);
            Point r2 = new Point(_rectQRight.Left, left.Y);

            canvas.DrawArc(_penFiterQ, _rectQLeft, 0, 360);
            canvas.DrawArc(_penFiterQ, _rectQRight, 0, 360);

            canvas.DrawLine(_penFiterQ, left, l2);
            canvas.DrawLine(_penFiterQ, right, r2);
        }
        #endregion

        #region size

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Recomputes _times from the plot height and _dbCount before ReCol, because every
            // double2float call for the curves takes it.
            _times = -20f / _dbCount * (mBottom - mTop);

            ReCol();
        }

        /// <summary>
        /// Order matters: buffers are reallocated first, then each band is recomputed, and only
        /// then does colOverlay sum them. ReCol does not repaint by itself.
        /// </summary>
        public void ReCol()
        {
            int w = this.Width;

            reArray(w);

            colPEQ(w);
            colXover(w);
            colOverlay();
        }
        private bool reArray(int w)
        {
            // If no band set exists, or the control is under 10 pixels wide, the old buffers are
            // kept and false is returned.
            if ((_lineXover == null && _linePEQs == null) || w < 10) return false;

            // Counts the columns between the side margins; for example, width 500 with margins of
            // 40 and 20 gives 440 entries per buffer.
            int ww = w - _sLeft - _sRight;

            _lineAll = new double[ww];
            _flineAll = new Point[ww];

            if (_linePEQs != null)
            {
                for (int i = 0; i < _linePEQs.Length; i++)
                {
                    _linePEQs[i] = new double[ww];
                    _flinePEQs[i] = new Point[ww];
                    reArray(_flinePEQs[i], ww);
                }
            }
            if (_lineXover != null)
            {
                for (int i = 0; i < _lineXover.Length; i++)
                {
                    _lineXover[i] = new double[ww];
                    _flineXover[i] = new Point[ww];
                    reArray(_flineXover[i], ww);
                }
            }
            reArray(_flineAll, ww);

            return true;
        }
        /// <summary>
        /// Gives each point the X of its column, offset by the left margin.
        /// </summary>
        private void reArray(Point[] p, int ww, bool ex = false)
        {
            int i = 0;
            for (i = 0; i < ww; i++)
            {
                p[i].X = i + _sLeft;
            }
            if (ex)
            {
                p[i].X = i - 1 + _sLeft;
                p[i + 1].X = _sLeft;
                p[i].Y = (int)(_times);
                p[i + 1].Y = p[i].Y;
            }
        }
        private void colPEQ(int w)
        {
            if (_linePEQs == null) return;
            for (int i = 0; i < PEQs.Length; i++)
                colPEQ(i, w);
        }
        private void colXover(int w)
        {
            if (_lineXover == null) return;
            for (int i = 0; i < Xover.Length; i++)
                colXover(i, w);
        }
        private void colPEQ(int i, int w)
        {
            // Skips the band while its buffers are null, which lasts until reArray has run after
            // InitPEQs.
            if (_linePEQs[i] == null) return;

            int ww = w - _sLeft - _sRight;
            int hh = mBottom - mTop;

            //绘制1D曲线
            CColEQ.cal_point_peq(PEQs[i].Q.Value, PEQs[i].Gain.Value, PEQs[i].Fc.Value, PEQs[i].Type.Value, _linePEQs[i]);
            // The curve values go to double2float with _times and the plot's vertical middle, mTop
            // + hh / 2. cal_rect then places the marker from Gain and Fc within the ww by hh area,
            // with _dbCount / 2 passed as the range.
            fun_public.double2float(_times, mTop + hh / 2, _linePEQs[i], _sLeft, _flinePEQs[i]);

            //绘制2D显示区
            CColEQ.cal_rect(ref _rectPEQs[i], _rectR, PEQs[i].Gain.Value, PEQs[i].Fc.Value, ww, hh, _sLeft, mTop, _dbCount / 2);
        }
        private void colXover(int i, int w)
        {
            // InitXover puts the high-pass point at index 1, so i == 1 tells the curve which kind
            // it is; the marker is given a gain of 0, so only Fc moves it.
            if (_lineXover[i] == null || Xover[i] == null) return;

            int ww = w - _sLeft - _sRight;
            int hh = mBottom - mTop;

            //绘制1D曲线
            CColHLpf.cal_point_xover(Xover[i].Fc.Value, Xover[i].Type.Value, i == 1, _lineXover[i]);
            fun_public.double2float(_times, mTop + hh / 2, _lineXover[i], _sLeft, _flineXover[i]);

            //绘制2D显示区
            CColEQ.cal_rect(ref _rectXover[i], _rectR, 0, Xover[i].Fc.Value, ww, hh, _sLeft, mTop, _dbCount / 2);
        }
        /// <summary>
        /// 叠加后图形
        /// </summary>
        private void colOverlay()
        {
            // Disabled bands keep their own curve and marker but add nothing to the sum. For
            // example, a PEQ at +3 and an Xover at -6 in one column sum to -3.
            if (_lineAll == null) return;

            int hh = mBottom - mTop;

            //叠加曲线
            for (int j = 0; j < _lineAll.Length; j++) _lineAll[j] = 0;
            if (PEQs != null)
            {
                for (int i = 0; i < PEQs.Length; i++)
                {
                    if (PEQs[i].Enabled)
                    {
                        for (int j = 0; j < _lineAll.Length; j++)
                            _lineAll[j] += _linePEQs[i][j];
                    }
                }
            }

            for (int i = 0; Xover != null && i < Xover.Length; i++)
            {
                if (Xover[i] != null && Xover[i].EnabledValue)
                {
                    for (int j = 0; j < _lineAll.Length; j++)
                        _lineAll[j] += _lineXover[i][j];
                }
            }

            //插值变换到2D绘图区
            fun_public.double2float(_times, mTop + hh / 2, _lineAll, _sLeft, _flineAll);
        }
        #endregion

        #region funpublic.

        /// <summary>
        /// Narrows every band's upper gain bound, clamped to ±15; each current gain stays as it is
        /// until it is next set.
        /// </summary>
        public float EQGainMax
        {
            set
            {
                if (PEQs == null) return;
                PEQs.ToList().ForEach(x => { x.Gain.UBound = value; });
            }
        }
        public float EQGainMin
        {
            set
            {
                if (PEQs == null) return;
                PEQs.ToList().ForEach(x => { x.Gain.LBound = value; });
            }
        }
        /// <summary>
        /// Reallocates the buffers for the current width and, when that succeeds, recomputes and
        /// sums every band and repaints.
        /// </summary>
        public void reArray()
        {
            if (reArray(this.Width))
            {
                RefreshPEQ(-1);
                RefreshXover(-1);
            }
        }
        /// <summary>
        /// Keys become each band's Fc in ascending key order, and values become its label; an empty
        /// or null label hides that marker. For example, {100:"a", 1000:""} gives two bands at 100
        /// and 1000 with the second hidden. Curve buffers stay unallocated until reArray runs.
        /// </summary>
        public void InitPEQs(SortedList<int, string> point, float q = 4.32f)
        {
            _stringPEQs = new List<string>(point.Values).ToArray();
            List<CEQPoint> pp = new List<CEQPoint>();
            foreach (int i in point.Keys)
            {
                pp.Add(new CEQPoint(pp.Count, (uint)i));
            }

            PEQs = pp.ToArray();
            _linePEQs = new double[pp.Count][];
            _flinePEQs = new Point[pp.Count][];
            _displayPEQs = new bool[pp.Count];
            _rectPEQs = new Rectangle[pp.Count];
            for (int i = 0; i < _displayPEQs.Length; i++)
            {
                _displayPEQs[i] = !string.IsNullOrEmpty(_stringPEQs[i]);
                _rectPEQs[i] = new Rectangle(0, 0, _rectR * 2, _rectR * 2);
            };
        }
        public void InitXover(string[] band)
        {
            _stringXover = band;
            // Always creates two Xover points, low-pass at index 0 and high-pass at index 1, while
            // the label, display and buffer arrays follow band.Length.
            Xover = new CHLpfPoint[2] { new CHLpfPoint(false), new CHLpfPoint(true) };
            _lineXover = new double[band.Length][];
            _flineXover = new Point[band.Length][];
            _displayXover = new bool[band.Length];
            _rectXover = new Rectangle[band.Length];
            for (int i = 0; i < _displayXover.Length; i++)
            {
                _displayXover[i] = true;
                _rectXover[i] = new Rectangle(0, 0, _rectR * 2, _rectR * 2);
            }
        }
        /// <summary>
        /// A negative index applies to all bands; nothing is recomputed or repainted.
        /// </summary>
        public void SetPEQDisplay(bool display, int index = -1)
        {
            if (index > -1)
            {
                _displayPEQs[index] = display;
                return;
            }
            for (int i = 0; i < _displayPEQs.Length; i++)
            {
                _displayPEQs[i] = display;
            }
        }
        public void SetXoverDisplay(bool display, int index = -1)
        {
            if (index > -1)
            {
                _displayXover[index] = display;
                return;
            }
            for (int i = 0; i < _displayXover.Length; i++)
            {
                _displayXover[i] = display;
            }
        }

        public void setXoverFc(int i, short f)
        {
        }

        /// <summary>
        /// A non-negative index selects that band and recomputes only it, while a negative one
        /// recomputes every band. Either way the sum is rebuilt and Refresh repaints at once.
        /// </summary>
        public void RefreshPEQ(int index = -1)
        {
            if (PEQs == null) return;

            if (index > -1)
            {
                _drawI = index;
                colPEQ(index, Width);
            }
            else for (int i = 0; i < PEQs.Length; i++) colPEQ(i, Width);

            colOverlay();
            this.Refresh();
        }
        public void RefreshXover(int index = -1)
        {
            if (Xover == null) return;

            if (index > -1)
            {
                // Stores the selection after the PEQs; for example, with 10 PEQs, Xover 1 becomes
                // _drawI 11.
                _drawI = index;
                if (PEQs != null)
                    _drawI += PEQs.Length;

                colXover(index, Width);
            }
            else for (int i = 0; i < Xover.Length; i++) colXover(i, Width);

            colOverlay();
            this.Refresh();
        }
        #endregion
    }
}
