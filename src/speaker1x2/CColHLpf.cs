/*
 * Computes a crossover filter's curve: FilterCoef bytes are read as fixed-point integers, and each
 * group of five becomes one biquad whose log10 magnitude is added per column.
 */
using System;
using FilterCoefLib;

namespace speaker1x2
{
    /// <summary>
    /// 分频曲线：由 FilterCoef 的 4 个双二阶系数（5.23 定点，b0 b1 b2 -a1 -a2）求 log10|H|
    /// </summary>
    static class CColHLpf
    {
        private static readonly FilterCoef _coef = new FilterCoef();

        public static void cal_point_xover(uint fc, byte type, bool highpass, double[] line)
        {
            byte[] bytes = highpass ? _coef.DAP_SetHpf((ushort)fc, type, 1) : _coef.DAP_SetLpf((ushort)fc, type, 1);
            double[] k = new double[bytes.Length / 4];
            for (int j = 0; j < k.Length; j++)
            {
                // 0x00800000 is 2^23, giving the 5.23 scale.
                k[j] = BitConverter.ToInt32(bytes, j * 4) / (double)0x00800000;
            }
            for (int i = 0; i < line.Length; i++)
            {
                double f = fun_public.int2fc(line.Length, 0, i);
                line[i] = 0;
                for (int j = 0; j < k.Length; j += 5)
                {
                    // Adding logs multiplies the sections' magnitudes; a1 and a2 are negated back
                    // from the stored -a1 and -a2.
                    line[i] += CColEQ.log_biquad(f, k[j], k[j + 1], k[j + 2], 1, -k[j + 3], -k[j + 4]);
                }
            }
        }
    }
}
