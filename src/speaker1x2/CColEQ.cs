/*
 * Draws one equalizer band as a curve: cal_point_peq builds biquad coefficients for the band type
 * at 48 kHz and has log_biquad evaluate them at each column of line, while cal_rect puts the
 * band's drag handle on the same axes.
 */
using System;
using System.Drawing;

namespace speaker1x2
{
    /// <summary>
    /// EQ 曲线：48kHz 双二阶滤波器的 log10|H|，每个像素列一个值
    /// </summary>
    static class CColEQ
    {
        private const double FS = 48000;

        /// <summary>
        /// type：0 PEQ，1 低架，2 高架，3 全通
        /// </summary>
        public static void cal_point_peq(double q, double gain, double fc, int type, double[] line)
        {
            // Square root of the linear gain: 6 dB gives A ≈ 1.413, and A squared ≈ 2 is the peak
            // gain.
            double A = Math.Pow(10, gain / 40);
            double w0 = 2 * Math.PI * fc / FS;
            double cos = Math.Cos(w0);
            double alpha = Math.Sin(w0) / (2 * q);
            double sq = 2 * Math.Sqrt(A) * alpha;
            double[] c;
            switch (type)
            {
                case 0:
                    // Order is b0 b1 b2 a0 a1 a2, as log_biquad takes them; a0 stays unnormalized
                    // because log_biquad works on a ratio.
                    c = new[] { 1 + alpha * A, -2 * cos, 1 - alpha * A, 1 + alpha / A, -2 * cos, 1 - alpha / A };
                    break;
                case 1:
                    c = new[] { A * ((A + 1) - (A - 1) * cos + sq), 2 * A * ((A - 1) - (A + 1) * cos), A * ((A + 1) - (A - 1) * cos - sq),
                        (A + 1) + (A - 1) * cos + sq, -2 * ((A - 1) + (A + 1) * cos), (A + 1) + (A - 1) * cos - sq };
                    break;
                case 2:
                    c = new[] { A * ((A + 1) + (A - 1) * cos + sq), -2 * A * ((A - 1) + (A + 1) * cos), A * ((A + 1) + (A - 1) * cos - sq),
                        (A + 1) - (A - 1) * cos + sq, 2 * ((A - 1) - (A + 1) * cos), (A + 1) - (A - 1) * cos - sq };
                    break;
                // Type 3 and any unknown type give H = 1, a flat zero line.
                default:
                    c = new double[] { 1, 0, 0, 1, 0, 0 };
                    break;
            }
            for (int i = 0; i < line.Length; i++)
            {
                // line.Length acts as the right edge, so with 600 columns column 300 is about 663
                // Hz and the last column falls just short of 22 kHz.
                line[i] = log_biquad(fun_public.int2fc(line.Length, 0, i), c[0], c[1], c[2], c[3], c[4], c[5]);
            }
        }

        /// <summary>
        /// (b0 + b1 z^-1 + b2 z^-2) / (a0 + a1 z^-1 + a2 z^-2) 在频率 f 处的 log10|H|
        /// </summary>
        public static double log_biquad(double f, double b0, double b1, double b2, double a0, double a1, double a2)
        {
            double w = 2 * Math.PI * f / FS;
            double c1 = Math.Cos(w), s1 = Math.Sin(w), c2 = Math.Cos(2 * w), s2 = Math.Sin(2 * w);
            double nr = b0 + b1 * c1 + b2 * c2, ni = b1 * s1 + b2 * s2;
            double dr = a0 + a1 * c1 + a2 * c2, di = a1 * s1 + a2 * s2;
            // Half the log of the squared magnitude ratio is log10|H|; flooring the numerator at
            // 1e-20 keeps a filter zero finite instead of negative infinity.
            return 0.5 * Math.Log10(Math.Max(nr * nr + ni * ni, 1e-20) / (dr * dr + di * di));
        }

        /// <summary>
        /// 把 2r×2r 的拖动点放到 (fc, gain) 处
        /// </summary>
        public static void cal_rect(ref Rectangle rect, int r, float gain, uint fc, int ww, int hh, int left, int top, int dbHalf)
        {
            int x = fun_public.fc2int(left + ww, left, fc);
            // gain = dbHalf maps to top, 0 to mid-height and -dbHalf to top + hh; with hh = 400,
            // dbHalf = 15 and gain 6, y = top + 120.
            int y = top + (int)Math.Round((1 - gain / dbHalf) * hh / 2);
            rect = new Rectangle(x - r, y - r, 2 * r, 2 * r);
        }
    }
}
