/*
 * Shared conversions between pixel columns, frequencies and curve values for the graph controls,
 * on a log frequency axis from 20 Hz to 22 kHz.
 */
using System;
using System.Drawing;

namespace speaker1x2
{
    /// <summary>
    /// 绘图公用换算：对数频率轴 FcMin~FcMax，曲线值为 log10(幅度) 即 dB/20
    /// </summary>
    static class fun_public
    {
        public const double FcMin = 20;
        public const double FcMax = 22000;

        public static float bouldvalue(float max, float min, float value)
        {
            // If min exceeds max, min wins.
            return Math.Max(min, Math.Min(max, value));
        }
        /// <summary>
        /// 像素 x 转频率
        /// </summary>
        public static double int2fc(int right, int left, int x)
        {
            // left gives 20 Hz, right 22 kHz, and halfway 20·√1100 ≈ 663 Hz.
            return FcMin * Math.Pow(FcMax / FcMin, (double)(x - left) / (right - left));
        }
        /// <summary>
        /// 频率转像素 x
        /// </summary>
        public static int fc2int(int right, int left, double fc)
        {
            // Inverse of int2fc, rounded to the nearest pixel.
            return left + (int)Math.Round((right - left) * Math.Log(fc / FcMin) / Math.Log(FcMax / FcMin));
        }
        /// <summary>
        /// 曲线值转绘图点的 Y
        /// </summary>
        public static void double2float(float times, int yCenter, double[] line, int left, Point[] points)
        {
            for (int i = 0; i < line.Length; i++)
            {
                points[i].X = left + i;
                // Each value becomes a column starting at left; Y is offset from yCenter by times
                // × value.
                points[i].Y = (int)(yCenter + times * line[i]);
            }
        }
    }
}
