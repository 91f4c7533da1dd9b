/*
 * Lets the left mouse button drag the plot's markers. A press selects a Q handle, a PEQ marker or
 * an Xover marker. Each move converts the pointer into Q, Fc or gain and updates the point, then
 * raises OnPEQ or OnXover with the point as sender and recomputes its curve. _mouseI names what is
 * dragged: -1 means the Q of band _drawI, values below PEQs.Length mean a PEQ, and values from
 * PEQs.Length on mean an Xover.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace speaker1x2
{
    /// <summary>
    /// 鼠标事件版
    /// </summary>
    class LBDrawMouse : LBDrawBand
    {
        protected static readonly int _rectM = _rectR * 2;

        public LBDrawMouse()
        {
        }

        private int _mouseI = 0;
        private bool _mouseDown = false;
        private float _x;
        private float _y;

        public event EventHandler OnPEQ;
        public event EventHandler OnXover;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                if (_rectPEQs != null)
                {
                    if (EnabledMouseQ && (_rectQLeft.Contains(e.X, e.Y) || _rectQRight.Contains(e.X, e.Y)))
                    {
                        _mouseDown = true;
                        _mouseI = -1;
                        return;
                    }
                    else for (int i = 0; i < _rectPEQs.Length; i++)
                        {
                            if (_rectPEQs[i].Contains(e.X, e.Y) && _displayPEQs[i])
                            {
                                _mouseDown = true;
                                _drawI = _mouseI = i;
                                // Records the grab offset from the marker centre, so the marker
                                // does not jump to the pointer.
                                _x = e.X - (_rectPEQs[i].Left + _rectR);
                                _y = e.Y - (_rectPEQs[i].Top + _rectR);
                                RefreshPEQ(_drawI);
                                return;
                            }
                        }
                }
                if (_rectXover != null)
                    for (int i = 0; i < _rectXover.Length; i++)
                    {
                        if (_rectXover[i].Contains(e.X, e.Y) && _displayXover[i])
                        {
                            _mouseDown = true;
                            // Xover picks are stored after the PEQ indices, and unlike a PEQ pick,
                            // nothing is recomputed until the pointer moves.
                            _mouseI = _drawI = _rectPEQs != null ? _rectPEQs.Length + i : i;
                            _x = e.X - (_rectXover[i].Left + _rectR);
                            _y = e.Y - (_rectXover[i].Top + _rectR);
                            break;
                        }
                    }
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left)
                _mouseDown = false;
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left && _mouseDown)
            {
                float x = fun_public.bouldvalue(Width - _sRight, _sLeft, e.X - _x);
                float y = fun_public.bouldvalue(mBottom, mTop, e.Y - _y);
                short f = (short)fun_public.int2fc(Width - _sRight, _sLeft, (int)x);
                // Converts pointer height to gain: the top of the plot gives +_dbCount/2, the
                // middle 0 and the bottom -_dbCount/2. For example, with _dbCount 30, a point a
                // quarter of the way down gives (1 - 0.5) * 15 = 7.5.
                float dB = (1 - (y - mTop) * 2 / (mBottom - mTop)) * (_dbCount / 2);
                if (_rectPEQs != null && _drawI < PEQs.Length && _mouseI < 0)
                {
                    float v = Math.Abs(_rectPEQs[_drawI].X + _rectPEQs[_drawI].Width / 2 - x);
                    // Reverses drawQRect: v is how far the pointer lies beyond where a zero-gap
                    // handle's centre would be, so Q = 15 - 14.73 * v / LineWidthQ. For example,
                    // 20 pixels from the centre gives v = 20 - 21/2 = 10 and Q of about 11.32,
                    // which CObject then clamps.
                    v -= (_rectPEQs[_drawI].Width + _rectQLeft.Width) / 2;
                    float val = (1 - v / LineWidthQ) * 14.73f + 0.27f;
                    PEQs[_drawI].Q.Value = val;
                    if (OnPEQ != null) OnPEQ(PEQs[_drawI], null);
                    RefreshPEQ(_drawI);
                }
                else if (_rectPEQs != null && _mouseI < PEQs.Length)
                {
                    // Type 3 bands keep a gain of 0 while dragged.
                    if (PEQs[_mouseI].Type.Value == 3)
                        dB = 0;
                    PEQs[_mouseI].Fc.Value = (ushort)f;
                    PEQs[_mouseI].Gain.Value = dB;
                    if (OnPEQ != null)
                        OnPEQ(PEQs[_mouseI], null);
                    RefreshPEQ(_mouseI);
                }
                else
                {
                    int i = _rectPEQs == null ? _mouseI : _mouseI - PEQs.Length;
                    Xover[i].Fc.Value = (ushort)f;

                    if (OnXover != null) OnXover(Xover[i], null);
                    RefreshXover(i);
                    // Moving the low-pass (index 0) caps the high-pass Fc at the new value, and
                    // moving the high-pass sets the low-pass floor, so the two cannot cross.
                    if (EnabledBoundXoverFc)
                    {
                        if (i == 0) Xover[1].Fc.UBound = Xover[i].Fc.Value;
                        else Xover[0].Fc.LBound = Xover[i].Fc.Value;
                    }

                }
            }
        }
    }
}
