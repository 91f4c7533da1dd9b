/*
 * Checks the curve math end to end: the plotted sum of a band and two crossovers on an output
 * page, the peaking, shelf and all-pass curves from CColEQ, and the DC and Nyquist gains of every
 * FilterCoef crossover type.
 */
using System;
using System.Drawing;
using FilterCoefLib;
using speaker1x2;
using Xunit;

public class GraphTests
{
    /// <summary>
    /// Converts the curve value at the column nearest fc to dB, with the column count as the right
    /// edge as the curve code uses it.
    /// </summary>
    private static double At(double[] line, double fc)
    {
        return 20 * line[fun_public.fc2int(line.Length, 0, fc)];
    }

    [Fact]
    public void Graph_DrawsTheGridTheBandAndCrossoverCurvesAndTheirSum()
    {
        using (var form = new FormMain())
        {
            form.Show();
            LBDrawMDS graph = form.ucOutputZS1.lbDrawMouse1;
            CEQPoint band = graph.PEQs[0];
            band.Gain.Value = 6;
            band.Fc.Value = 1000;
            band.Enabled = true;
            graph.Xover[0].Type.Value = 7;
            graph.Xover[0].Fc.Value = 1000;
            graph.Xover[0].EnabledValue = true;
            graph.Xover[1].Type.Value = 7;
            graph.Xover[1].Fc.Value = 100;
            graph.Xover[1].EnabledValue = true;
            graph.RefreshPEQ();
            graph.RefreshXover();

            double[] sum = Ui.Field<double[]>(graph, "_lineAll");
            // The test expects each crossover to be about -3 dB at its own cutoff, so the +6 dB
            // band at 1 kHz reads near 3 dB there, 300 Hz sits flat between 100 Hz and 1 kHz, and
            // 5 kHz is far down.
            Assert.InRange(At(sum, 1000), 6 - 3.3, 6 - 2.7);
            Assert.InRange(At(sum, 100), -3.3, -2.7);
            Assert.InRange(At(sum, 300), -0.5, 0.5);
            Assert.True(At(sum, 5000) < -40);

            using (var bitmap = new Bitmap(graph.Width, graph.Height))
            {
                graph.DrawToBitmap(bitmap, new Rectangle(0, 0, graph.Width, graph.Height));
                int right = graph.Width - Ui.Field<int>(graph, "_sRight"), left = Ui.Field<int>(graph, "_sLeft");
                int mTop = Ui.Field<int>(graph, "mTop"), mBottom = Ui.Field<int>(graph, "mBottom");
                // A grid pixel on the 50 Hz line just below the top margin, then the yellow curve
                // at 300 Hz.
                Assert.Equal(Color.FromArgb(64, 64, 64).ToArgb(), bitmap.GetPixel(fun_public.fc2int(right, left, 50), mTop + 3).ToArgb());
                Point point = Ui.Field<Point[]>(graph, "_flineAll")[fun_public.fc2int(sum.Length, 0, 300)];
                Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(point.X, point.Y).ToArgb());
            }
        }
    }

    [Fact]
    public void CColEQ_PeakingAndShelvesReachTheirGainAndAllPassIsFlat()
    {
        var line = new double[600];
        CColEQ.cal_point_peq(1.41, 6, 1000, 0, line);
        Assert.InRange(At(line, 1000), 5.9, 6.1);
        Assert.InRange(At(line, 30), -0.1, 0.1);
        CColEQ.cal_point_peq(0.71, -6, 1000, 1, line);
        // A -6 dB low shelf reaches about -6 dB at 20 Hz and leaves 20 kHz untouched.
        Assert.InRange(At(line, 20), -6.1, -5.8);
        Assert.InRange(At(line, 20000), -0.1, 0.1);
        CColEQ.cal_point_peq(0.71, 6, 1000, 2, line);
        Assert.InRange(At(line, 20), -0.1, 0.1);
        Assert.InRange(At(line, 20000), 5.8, 6.1);
        CColEQ.cal_point_peq(0.71, 6, 1000, 3, line);
        // The all-pass type must be exactly flat.
        Assert.All(line, v => Assert.Equal(0, v, 9));
    }

    [Fact]
    public void FilterCoef_EverySixteenTypesPassesItsBandAndBypassIsFlat()
    {
        var coef = new FilterCoef();
        for (byte type = 0; type < 16; type++)
        {
            double[] low = Gains(coef.DAP_SetLpf(1000, type, 1)), high = Gains(coef.DAP_SetHpf(1000, type, 1));
            Assert.InRange(low[0], 0.99, 1.01);
            Assert.InRange(low[1], -0.01, 0.01);
            Assert.InRange(high[0], -0.01, 0.01);
            Assert.InRange(high[1], 0.99, 1.01);
            // With 0 as the last argument every type is a flat bypass.
            Assert.Equal(Gains(coef.DAP_SetLpf(1000, type, 0)), new double[] { 1, 1 });
            Assert.Equal(Gains(coef.DAP_SetHpf(1000, type, 0)), new double[] { 1, 1 });
        }
    }

    /// <summary>Gain at 0 Hz and at half the sample rate of the 4 biquads (b0 b1 b2 -a1 -a2 in 5.23).</summary>
    private static double[] Gains(byte[] bytes)
    {
        // Evaluates each of the four sections at z = 1 and z = -1: with stored -a1 and -a2 the
        // denominators are 1 - k3 - k4 and 1 + k3 - k4, and the products give the cascade's gains.
        double dc = 1, nyquist = 1;
        for (int j = 0; j < 20; j += 5)
        {
            double[] k = new double[5];
            // 8388608 is 2^23, the 5.23 fixed-point scale.
            for (int i = 0; i < 5; i++) k[i] = BitConverter.ToInt32(bytes, (j + i) * 4) / 8388608.0;
            dc *= (k[0] + k[1] + k[2]) / (1 - k[3] - k[4]);
            nyquist *= (k[0] - k[1] + k[2]) / (1 + k[3] - k[4]);
        }
        return new[] { dc, nyquist };
    }
}
