/*
 * Computes IIR low-pass and high-pass coefficient blocks at a fixed 48000 Hz rate and returns them
 * as bytes. A public entry point (DAP_SetLpf or DAP_SetHpf) turns a type code into a filter
 * family, an order and a damping table, then calls one of four private designers. Each designer
 * fills a 20-element array that describes four cascaded second-order stages, converting every
 * double to an integer scaled by 2^23 with DAPFloatTo5P23. uint32_byte then serializes the array
 * to 80 bytes. A stage that the chosen order does not need is written as a passthrough (b0 = 1,
 * the rest 0), and so is the whole block when the filter is disabled or the type code is unknown.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FilterCoefLib
{
    /// <summary>
    /// Holds no instance state; every public call allocates its own coefficient array, so calls do
    /// not affect one another.
    /// </summary>
    class FilterCoef
    {
        /// <summary>
        /// Sample rate that every design uses: fc in Hz is divided by this value, so changing it
        /// retunes every filter, and cutoffs are only meaningful below FS / 2 = 24000.
        /// </summary>
        private const UInt32 FS = 48000;
        /// <summary>
        /// Used only to form the normalized cutoff Wc in the four designers.
        /// </summary>
        private const double PI = 3.141592653589793;

        /// <summary>
        /// Scales a coefficient by 2^23 (0x00800000 = 8388608), so 1.0 maps to 0x00800000 and 0.5
        /// to 0x00400000. The double is converted to Int32 first, truncating toward zero, and that
        /// result is then reinterpreted as UInt32. A negative value therefore keeps its
        /// two's-complement bit pattern, for example -0.25 gives -2097152, stored as 0xFFE00000.
        /// Inputs need to lie in [-256, 256) to fit in 32 bits, since 256 * 2^23 = 2^31.
        /// </summary>
        private UInt32 DAPFloatTo5P23(double fval)
        {
            return (UInt32)(Int32)(fval * 0x00800000);
        }

        /// <summary>
        /// Flattens the coefficient words into a byte array four bytes per word, in array order, so
        /// 20 coefficients become 80 bytes and word i occupies bytes 4i to 4i+3.
        /// </summary>
        private byte[] uint32_byte(UInt32[] coef)
        {
            byte[] b = new byte[coef.Length * 4];
            for (int i = 0; i < coef.Length; i++)
            {
                // BitConverter.GetBytes uses the machine's byte order, so on a little-endian host
                // each word is written low byte first.
                BitConverter.GetBytes(coef[i]).CopyTo(b, i * 4);
            }
            return b;
        }
        /// <summary>
        /// Designs a low-pass filter of order 1, 2, 3, 4, 6 or 8 as up to four cascaded sections,
        /// using the bilinear transform with a pre-warped cutoff. sel picks between two tables of
        /// per-section damping values for orders 2 and above. Order 1 ignores sel. The method
        /// writes elements 0 to 19 of coef and never replaces the array, so the caller's array must
        /// already hold at least 20 elements.
        /// </summary>
        private void DAPBesAndButLPF(byte order, float fc, ref UInt32[] coef, byte sel)
        {
            double Wc, c;
            // Element k of each array belongs to stage k (0 to 3). a holds the damping value of
            // each section, and b0, b1, b2, a1, a2 hold that section's numerator and denominator
            // terms.
            double[] a = new double[4], a1 = new double[4], a2 = new double[4], b0 = new double[4], b1 = new double[4], b2 = new double[4];

            // Wc is the cutoff in radians per sample, and c = 2 * tan(Wc / 2) is the pre-warped
            // analog cutoff that the bilinear formulas below use. For fc = 1000 this gives Wc =
            // 0.1309 and c = 0.13109. c is finite and positive only for 0 < fc < 24000.
            Wc = 2 * PI * fc / FS;
            c = 2 * Math.Tan(Wc / 2);
            // Only orders 1, 2, 3, 4, 6 and 8 build a filter; any other order falls through to the
            // all-passthrough default.
            switch (order)
            {
                case 1:
                    // First-order section c / (s + c) after the bilinear transform. For fc = 1000
                    // (c = 0.13109) this gives b0 = b1 = 0.06151 and a1 = -0.87698, so the DC gain
                    // (b0 + b1) / (1 + a1) is exactly 1.
                    b0[0] = c / (2 + c);
                    b1[0] = b0[0];
                    b2[0] = 0;
                    a1[0] = (c - 2) / (2 + c);
                    a2[0] = 0;
                    // A passthrough stage with b0 = 1 and every other term 0 outputs its input
                    // unchanged. The cascade therefore has the same effect as if this stage were
                    // absent.
                    b0[1] = 1;
                    b1[1] = 0;
                    b2[1] = 0;
                    a1[1] = 0;
                    a2[1] = 0;
                    b0[2] = 1;
                    b1[2] = 0;
                    b2[2] = 0;
                    a1[2] = 0;
                    a2[2] = 0;
                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
                case 2:
                    // Only sel == 0 selects the first damping value; any other sel selects the
                    // second.
                    if (sel == 0)
                        a[0] = 1.41421356237309;
                    else
                        a[0] = 1.73205080756888;
                    // Second-order section c² / (s² + a c s + c²) mapped through the bilinear
                    // transform, with denominator D = 4 + 2ac + c². With a[0] = 1.41421356 and fc
                    // = 1000, b0 = 0.003916, a1 = -1.81534 and a2 = 0.83101. Both b0 + b1 + b2 and
                    // 1 + a1 + a2 equal 4c² / D, so the DC gain is 1.
                    b0[0] = (c * c) / (4 + 2 * a[0] * c + c * c);
                    b1[0] = 2 * b0[0];
                    b2[0] = b0[0];
                    a1[0] = (2 * (c * c - 4)) / (4 + 2 * a[0] * c + c * c);
                    a2[0] = (4 - 2 * a[0] * c + c * c) / (4 + 2 * a[0] * c + c * c);
                    b0[1] = 1;
                    b1[1] = 0;
                    b2[1] = 0;
                    a1[1] = 0;
                    a2[1] = 0;
                    b0[2] = 1;
                    b1[2] = 0;
                    b2[2] = 0;
                    a1[2] = 0;
                    a2[2] = 0;
                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
                case 3:
                    // Order 3 combines one second-order section in stage 0 with one first-order
                    // section in stage 1. Stages 2 and 3 are passthrough.
                    if (sel == 0)
                    {
                        a[0] = 1;
                        a[1] = 1;
                    }
                    else
                    {
                        a[0] = 1.49128077169616;
                        a[1] = 0.94160002653321;
                    }
                    b0[0] = (c * c) / (4 + 2 * a[0] * c + c * c);
                    b1[0] = 2 * b0[0];
                    b2[0] = b0[0];
                    a1[0] = (2 * (c * c - 4)) / (4 + 2 * a[0] * c + c * c);
                    a2[0] = (4 - 2 * a[0] * c + c * c) / (4 + 2 * a[0] * c + c * c);
                    // The first-order formula from order 1 with c replaced by a[1] * c. This moves
                    // the section's cutoff by that factor; with sel 0, a[1] = 1 and the section
                    // matches the order-1 case.
                    b0[1] = (a[1] * c) / (2 + a[1] * c);
                    b1[1] = b0[1];
                    b2[1] = 0;
                    a1[1] = (a[1] * c - 2) / (2 + a[1] * c);
                    a2[1] = 0;
                    b0[2] = 1;
                    b1[2] = 0;
                    b2[2] = 0;
                    a1[2] = 0;
                    a2[2] = 0;
                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
                case 4:
                    // Order 4 uses two second-order sections with different damping values in
                    // stages 0 and 1. Stages 2 and 3 are passthrough.
                    if (sel == 0)
                    {
                        a[0] = 0.76536686473018;
                        a[1] = 1.84775906502257;
                    }
                    else
                    {
                        a[0] = 1.31442234334377;
                        a[1] = 1.80951759357649;
                    }
                    b0[0] = (c * c) / (4 + 2 * a[0] * c + c * c);
                    b1[0] = 2 * b0[0];
                    b2[0] = b0[0];
                    a1[0] = (2 * (c * c - 4)) / (4 + 2 * a[0] * c + c * c);
                    a2[0] = (4 - 2 * a[0] * c + c * c) / (4 + 2 * a[0] * c + c * c);
                    b0[1] = (c * c) / (4 + 2 * a[1] * c + c * c);
                    b1[1] = 2 * b0[1];
                    b2[1] = b0[1];
                    a1[1] = (2 * (c * c - 4)) / (4 + 2 * a[1] * c + c * c);
                    a2[1] = (4 - 2 * a[1] * c + c * c) / (4 + 2 * a[1] * c + c * c);
                    b0[2] = 1;
                    b1[2] = 0;
                    b2[2] = 0;
                    a1[2] = 0;
                    a2[2] = 0;
                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
                case 6:
                    // Order 6 fills stages 0 to 2 with second-order sections, one per damping
                    // value, and leaves stage 3 as passthrough.
                    if (sel == 0)
                    {
                        a[0] = 0.51763809020504;
                        a[1] = 1.41421356237309;
                        a[2] = 1.93185165257814;
                    }
                    else
                    {
                        a[0] = 1.81878136609445;
                        a[1] = 1.59930837166566;
                        a[2] = 1.07710536333862;
                    }
                    b0[0] = (c * c) / (4 + 2 * a[0] * c + c * c);
                    b1[0] = 2 * b0[0];
                    b2[0] = b0[0];
                    a1[0] = (2 * (c * c - 4)) / (4 + 2 * a[0] * c + c * c);
                    a2[0] = (4 - 2 * a[0] * c + c * c) / (4 + 2 * a[0] * c + c * c);
                    b0[1] = (c * c) / (4 + 2 * a[1] * c + c * c);
                    b1[1] = 2 * b0[1];
                    b2[1] = b0[1];
                    a1[1] = (2 * (c * c - 4)) / (4 + 2 * a[1] * c + c * c);
                    a2[1] = (4 - 2 * a[1] * c + c * c) / (4 + 2 * a[1] * c + c * c);
                    b0[2] = (c * c) / (4 + 2 * a[2] * c + c * c);
                    b1[2] = 2 * b0[2];
                    b2[2] = b0[2];
                    a1[2] = (2 * (c * c - 4)) / (4 + 2 * a[2] * c + c * c);
                    a2[2] = (4 - 2 * a[2] * c + c * c) / (4 + 2 * a[2] * c + c * c);
                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
                case 8:
                    // Order 8 is the only case that uses all four stages, each a second-order
                    // section with its own damping value.
                    if (sel == 0)
                    {
                        a[0] = 0.39018064403226;
                        a[1] = 1.1111404660392;
                        a[2] = 1.66293922460509;
                        a[3] = 1.96157056080646;
                    }
                    else
                    {
                        a[0] = 1.81936630933058;
                        a[1] = 1.69465016047187;
                        a[2] = 1.42227636169708;
                        a[3] = 0.92434808250642;
                    }
                    b0[0] = (c * c) / (4 + 2 * a[0] * c + c * c);
                    b1[0] = 2 * b0[0];
                    b2[0] = b0[0];
                    a1[0] = (2 * (c * c - 4)) / (4 + 2 * a[0] * c + c * c);
                    a2[0] = (4 - 2 * a[0] * c + c * c) / (4 + 2 * a[0] * c + c * c);
                    b0[1] = (c * c) / (4 + 2 * a[1] * c + c * c);
                    b1[1] = 2 * b0[1];
                    b2[1] = b0[1];
                    a1[1] = (2 * (c * c - 4)) / (4 + 2 * a[1] * c + c * c);
                    a2[1] = (4 - 2 * a[1] * c + c * c) / (4 + 2 * a[1] * c + c * c);
                    b0[2] = (c * c) / (4 + 2 * a[2] * c + c * c);
                    b1[2] = 2 * b0[2];
                    b2[2] = b0[2];
                    a1[2] = (2 * (c * c - 4)) / (4 + 2 * a[2] * c + c * c);
                    a2[2] = (4 - 2 * a[2] * c + c * c) / (4 + 2 * a[2] * c + c * c);
                    b0[3] = (c * c) / (4 + 2 * a[3] * c + c * c);
                    b1[3] = 2 * b0[3];
                    b2[3] = b0[3];
                    a1[3] = (2 * (c * c - 4)) / (4 + 2 * a[3] * c + c * c);
                    a2[3] = (4 - 2 * a[3] * c + c * c) / (4 + 2 * a[3] * c + c * c);
                    break;
                // An unsupported order produces four passthrough stages, which converts to the
                // same block that DAP_SetLpf writes directly when the filter is disabled.
                default:
                    b0[0] = 1;
                    b1[0] = 0;
                    b2[0] = 0;
                    a1[0] = 0;
                    a2[0] = 0;

                    b0[1] = 1;
                    b1[1] = 0;
                    b2[1] = 0;
                    a1[1] = 0;
                    a2[1] = 0;

                    b0[2] = 1;
                    b1[2] = 0;
                    b2[2] = 0;
                    a1[2] = 0;
                    a2[2] = 0;

                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
            }
            // Packing layout: stage k occupies elements 5k to 5k+4 as b0, b1, b2, -a1, -a2. The
            // denominator terms are stored with their sign flipped, so a reader of the block gets
            // the feedback coefficients already negated.
            coef[0] = DAPFloatTo5P23(b0[0]);
            coef[1] = DAPFloatTo5P23(b1[0]);
            coef[2] = DAPFloatTo5P23(b2[0]);
            // Negated here, so for fc = 1000 order 1 this stores 0.87698 * 2^23, about 7.36
            // million, rather than a negative value.
            coef[3] = DAPFloatTo5P23(-a1[0]);
            coef[4] = DAPFloatTo5P23(-a2[0]);

            coef[5] = DAPFloatTo5P23(b0[1]);
            coef[6] = DAPFloatTo5P23(b1[1]);
            coef[7] = DAPFloatTo5P23(b2[1]);
            coef[8] = DAPFloatTo5P23(-a1[1]);
            coef[9] = DAPFloatTo5P23(-a2[1]);

            coef[10] = DAPFloatTo5P23(b0[2]);
            coef[11] = DAPFloatTo5P23(b1[2]);
            coef[12] = DAPFloatTo5P23(b2[2]);
            coef[13] = DAPFloatTo5P23(-a1[2]);
            coef[14] = DAPFloatTo5P23(-a2[2]);

            coef[15] = DAPFloatTo5P23(b0[3]);
            coef[16] = DAPFloatTo5P23(b1[3]);
            coef[17] = DAPFloatTo5P23(b2[3]);
            coef[18] = DAPFloatTo5P23(-a1[3]);
            coef[19] = DAPFloatTo5P23(-a2[3]);
        }

        /// <summary>
        /// High-pass counterpart of DAPBesAndButLPF. It takes the same order and sel rules, uses
        /// the same damping tables (held in m instead of a) and the same stage layout, and writes
        /// 20 elements of coef in place.
        /// </summary>
        private void DAPBesAndButHPF(byte order, float fc, ref UInt32[] coef, byte sel)
        {
            double Wc, c, a;
            // m holds the damping value of each section; n0, n1, n2 are numerators and m1, m2
            // denominators per stage. In this method a is a scalar, not the damping array.
            double[] m = new double[4], m1 = new double[4], m2 = new double[4], n0 = new double[4], n1 = new double[4], n2 = new double[4];

            Wc = 2 * PI * fc / FS;
            c = 2 * Math.Tan(Wc / 2);
            // Since c = 2 * tan(Wc / 2), a equals c² / 2. Dividing the formulas below by c / 2
            // (first order) or c² / 4 (second order) reduces them to the usual bilinear high-pass
            // coefficients. Their denominators are the same ones the low-pass designer uses for
            // the same c and damping.
            a = c * Math.Tan(Wc / 2);
            switch (order)
            {
                case 1:
                    m[0] = 1;
                    // With m[0] = 1 this reduces to n0 = 2 / (2 + c) and m1 = (c - 2) / (2 + c).
                    // For fc = 1000 that is n0 = 0.93849 with n1 = -n0, so the section has zero
                    // gain at DC and unity gain at 24000 Hz.
                    n0[0] = c / (a + m[0] * c);
                    n1[0] = -n0[0];
                    n2[0] = 0;
                    m1[0] = -(m[0] * c - a) / (a + m[0] * c);
                    m2[0] = 0;
                    n0[1] = 1;
                    n1[1] = 0;
                    n2[1] = 0;
                    m1[1] = 0;
                    m2[1] = 0;
                    n0[2] = 1;
                    n1[2] = 0;
                    n2[2] = 0;
                    m1[2] = 0;
                    m2[2] = 0;
                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
                case 2:
                    if (sel == 0)
                        m[0] = 1.41421356237309;
                    else
                        m[0] = 1.73205080756888;

                    // Reduces to n0 = 4 / (4 + 2mc + c²), with numerator n0 * (1, -2, 1), which is
                    // zero at DC. For fc = 1000 and m[0] = 1.41421356, n0 = 0.91159, and m1 and m2
                    // match the low-pass a1 = -1.81534 and a2 = 0.83101.
                    n0[0] = (c * c) / (a * a + a * m[0] * c + c * c);
                    n1[0] = -2 * n0[0];
                    n2[0] = n0[0];
                    m1[0] = -(2 * (c * c - a * a)) / (a * a + a * m[0] * c + c * c);
                    m2[0] = (a * a - a * m[0] * c + c * c) / (a * a + a * m[0] * c + c * c);
                    n0[1] = 1;
                    n1[1] = 0;
                    n2[1] = 0;
                    m1[1] = 0;
                    m2[1] = 0;
                    n0[2] = 1;
                    n1[2] = 0;
                    n2[2] = 0;
                    m1[2] = 0;
                    m2[2] = 0;
                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
                case 3:
                    if (sel == 0)
                    {
                        m[0] = 1;
                        m[1] = 1;
                    }
                    else
                    {
                        m[0] = 1.49128077169616;
                        m[1] = 0.94160002653321;
                    }
                    n0[0] = (c * c) / (a * a + a * m[0] * c + c * c);
                    n1[0] = -2 * n0[0];
                    n2[0] = n0[0];
                    m1[0] = -(2 * (c * c - a * a)) / (a * a + a * m[0] * c + c * c);
                    m2[0] = (a * a - a * m[0] * c + c * c) / (a * a + a * m[0] * c + c * c);
                    // First-order high-pass section whose cutoff term m[1] * c replaces c; with
                    // sel 0, m[1] = 1 and it matches the order-1 section.
                    n0[1] = (m[1] * c) / (a + m[1] * c);
                    n1[1] = -n0[1];
                    n2[1] = 0;
                    m1[1] = -(m[1] * c - a) / (a + m[1] * c);
                    m2[1] = 0;
                    n0[2] = 1;
                    n1[2] = 0;
                    n2[2] = 0;
                    m1[2] = 0;
                    m2[2] = 0;
                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
                case 4:
                    if (sel == 0)
                    {
                        m[0] = 0.76536686473018;
                        m[1] = 1.84775906502257;
                    }
                    else
                    {
                        m[0] = 1.31442234334377;
                        m[1] = 1.80951759357649;
                    }
                    n0[0] = (c * c) / (a * a + a * m[0] * c + c * c);
                    n1[0] = -2 * n0[0];
                    n2[0] = n0[0];
                    m1[0] = -(2 * (c * c - a * a)) / (a * a + a * m[0] * c + c * c);
                    m2[0] = (a * a - a * m[0] * c + c * c) / (a * a + a * m[0] * c + c * c);
                    n0[1] = (c * c) / (a * a + a * m[1] * c + c * c);
                    n1[1] = -2 * n0[1];
                    n2[1] = n0[1];
                    m1[1] = -(2 * (c * c - a * a)) / (a * a + a * m[1] * c + c * c);
                    m2[1] = (a * a - a * m[1] * c + c * c) / (a * a + a * m[1] * c + c * c);
                    n0[2] = 1;
                    n1[2] = 0;
                    n2[2] = 0;
                    m1[2] = 0;
                    m2[2] = 0;
                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
                case 6:
                    if (sel == 0)
                    {
                        m[0] = 0.51763809020504;
                        m[1] = 1.41421356237309;
                        m[2] = 1.93185165257814;
                    }
                    else
                    {
                        m[0] = 1.81878136609445;
                        m[1] = 1.59930837166566;
                        m[2] = 1.07710536333862;
                    }
                    n0[0] = (c * c) / (a * a + a * m[0] * c + c * c);
                    n1[0] = -2 * n0[0];
                    n2[0] = n0[0];
                    m1[0] = -(2 * (c * c - a * a)) / (a * a + a * m[0] * c + c * c);
                    m2[0] = (a * a - a * m[0] * c + c * c) / (a * a + a * m[0] * c + c * c);
                    n0[1] = (c * c) / (a * a + a * m[1] * c + c * c);
                    n1[1] = -2 * n0[1];
                    n2[1] = n0[1];
                    m1[1] = -(2 * (c * c - a * a)) / (a * a + a * m[1] * c + c * c);
                    m2[1] = (a * a - a * m[1] * c + c * c) / (a * a + a * m[1] * c + c * c);
                    n0[2] = (c * c) / (a * a + a * m[2] * c + c * c);
                    n1[2] = -2 * n0[2];
                    n2[2] = n0[2];
                    m1[2] = -(2 * (c * c - a * a)) / (a * a + a * m[2] * c + c * c);
                    m2[2] = (a * a - a * m[2] * c + c * c) / (a * a + a * m[2] * c + c * c);
                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
                case 8:
                    if (sel == 0)
                    {
                        m[0] = 0.39018064403226;
                        m[1] = 1.1111404660392;
                        m[2] = 1.66293922460509;
                        m[3] = 1.96157056080646;
                    }
                    else
                    {
                        m[0] = 1.81936630933058;
                        m[1] = 1.69465016047187;
                        m[2] = 1.42227636169708;
                        m[3] = 0.92434808250642;
                    }
                    n0[0] = (c * c) / (a * a + a * m[0] * c + c * c);
                    n1[0] = -2 * n0[0];
                    n2[0] = n0[0];
                    m1[0] = -(2 * (c * c - a * a)) / (a * a + a * m[0] * c + c * c);
                    m2[0] = (a * a - a * m[0] * c + c * c) / (a * a + a * m[0] * c + c * c);
                    n0[1] = (c * c) / (a * a + a * m[1] * c + c * c);
                    n1[1] = -2 * n0[1];
                    n2[1] = n0[1];
                    m1[1] = -(2 * (c * c - a * a)) / (a * a + a * m[1] * c + c * c);
                    m2[1] = (a * a - a * m[1] * c + c * c) / (a * a + a * m[1] * c + c * c);
                    n0[2] = (c * c) / (a * a + a * m[2] * c + c * c);
                    n1[2] = -2 * n0[2];
                    n2[2] = n0[2];
                    m1[2] = -(2 * (c * c - a * a)) / (a * a + a * m[2] * c + c * c);
                    m2[2] = (a * a - a * m[2] * c + c * c) / (a * a + a * m[2] * c + c * c);
                    n0[3] = (c * c) / (a * a + a * m[3] * c + c * c);
                    n1[3] = -2 * n0[3];
                    n2[3] = n0[3];
                    m1[3] = -(2 * (c * c - a * a)) / (a * a + a * m[3] * c + c * c);
                    m2[3] = (a * a - a * m[3] * c + c * c) / (a * a + a * m[3] * c + c * c);
                    break;
                // Any order outside 1, 2, 3, 4, 6 and 8 yields four passthrough stages, just as in
                // the low-pass designer.
                default:
                    n0[0] = 1;
                    n1[0] = 0;
                    n2[0] = 0;
                    m1[0] = 0;
                    m2[0] = 0;

                    n0[1] = 1;
                    n1[1] = 0;
                    n2[1] = 0;
                    m1[1] = 0;
                    m2[1] = 0;

                    n0[2] = 1;
                    n1[2] = 0;
                    n2[2] = 0;
                    m1[2] = 0;
                    m2[2] = 0;

                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
            }

            // Same packing as the low-pass designer: five words per stage, with the denominator
            // terms negated.
            coef[0] = DAPFloatTo5P23(n0[0]);
            coef[1] = DAPFloatTo5P23(n1[0]);
            coef[2] = DAPFloatTo5P23(n2[0]);
            coef[3] = DAPFloatTo5P23(-m1[0]);
            coef[4] = DAPFloatTo5P23(-m2[0]);

            coef[5] = DAPFloatTo5P23(n0[1]);
            coef[6] = DAPFloatTo5P23(n1[1]);
            coef[7] = DAPFloatTo5P23(n2[1]);
            coef[8] = DAPFloatTo5P23(-m1[1]);
            coef[9] = DAPFloatTo5P23(-m2[1]);

            coef[10] = DAPFloatTo5P23(n0[2]);
            coef[11] = DAPFloatTo5P23(n1[2]);
            coef[12] = DAPFloatTo5P23(n2[2]);
            coef[13] = DAPFloatTo5P23(-m1[2]);
            coef[14] = DAPFloatTo5P23(-m2[2]);

            coef[15] = DAPFloatTo5P23(n0[3]);
            coef[16] = DAPFloatTo5P23(n1[3]);
            coef[17] = DAPFloatTo5P23(n2[3]);
            coef[18] = DAPFloatTo5P23(-m1[3]);
            coef[19] = DAPFloatTo5P23(-m2[3]);
        }

        /// <summary>
        /// Designs low-pass filters of even order 2, 4, 6 or 8 from fixed damping values, with no
        /// sel choice. Orders 2, 4 and 8 repeat identical sections, so the overall response is the
        /// square of a lower-order response. Like the other designers, it writes 20 elements of
        /// coef in place.
        /// </summary>
        private void DAPLinkwitzLPF(byte order, float fc, ref UInt32[] coef)
        {
            double Wc, c;
            double[] a = new double[4], a1 = new double[4], a2 = new double[4], b0 = new double[4], b1 = new double[4], b2 = new double[4];

            Wc = 2 * PI * fc / FS;
            c = 2 * Math.Tan(Wc / 2);
            switch (order)
            {
                case 2:
                    // Order 2 is the first-order section c / (s + c), copied into stage 1, so the
                    // signal passes through it twice.
                    b0[0] = c / (2 + c);
                    b1[0] = b0[0];
                    b2[0] = 0;
                    a1[0] = (c - 2) / (2 + c);
                    a2[0] = 0;
                    b0[1] = b0[0];
                    b1[1] = b1[0];
                    b2[1] = b2[0];
                    a1[1] = a1[0];
                    a2[1] = a2[0];
                    b0[2] = 1;
                    b1[2] = 0;
                    b2[2] = 0;
                    a1[2] = 0;
                    a2[2] = 0;
                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
                case 4:
                    // Order 4 is one second-order section (damping 1.41421356) placed in stages 0
                    // and 1, so the same response is applied twice.
                    a[0] = 1.41421356237309;
                    b0[0] = (c * c) / (4 + 2 * a[0] * c + c * c);
                    b1[0] = 2 * b0[0];
                    b2[0] = b0[0];
                    a1[0] = (2 * (c * c - 4)) / (4 + 2 * a[0] * c + c * c);
                    a2[0] = (4 - 2 * a[0] * c + c * c) / (4 + 2 * a[0] * c + c * c);
                    b0[1] = b0[0];
                    b1[1] = b1[0];
                    b2[1] = b2[0];
                    a1[1] = a1[0];
                    a2[1] = a2[0];
                    b0[2] = 1;
                    b1[2] = 0;
                    b2[2] = 0;
                    a1[2] = 0;
                    a2[2] = 0;
                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
                case 6:
                    // Order 6 uses three distinct second-order sections in stages 0 to 2, with
                    // damping values 0.765, 1.848 and 1.414. Stage 3 is passthrough.
                    a[0] = 0.76536686473018;
                    b0[0] = (c * c) / (4 + 2 * a[0] * c + c * c);
                    b1[0] = 2 * b0[0];
                    b2[0] = b0[0];
                    a1[0] = (2 * (c * c - 4)) / (4 + 2 * a[0] * c + c * c);
                    a2[0] = (4 - 2 * a[0] * c + c * c) / (4 + 2 * a[0] * c + c * c);
                    a[1] = 1.84775906502257;
                    b0[1] = (c * c) / (4 + 2 * a[1] * c + c * c);
                    b1[1] = 2 * b0[1];
                    b2[1] = b0[1];
                    a1[1] = (2 * (c * c - 4)) / (4 + 2 * a[1] * c + c * c);
                    a2[1] = (4 - 2 * a[1] * c + c * c) / (4 + 2 * a[1] * c + c * c);
                    a[2] = 1.41421356237309;
                    b0[2] = (c * c) / (4 + 2 * a[2] * c + c * c);
                    b1[2] = 2 * b0[2];
                    b2[2] = b0[2];
                    a1[2] = (2 * (c * c - 4)) / (4 + 2 * a[2] * c + c * c);
                    a2[2] = (4 - 2 * a[2] * c + c * c) / (4 + 2 * a[2] * c + c * c);
                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
                case 8:
                    // Order 8 builds the two order-4 sections from the sel 0 table, damping 0.765
                    // and 1.848, and then copies them into stages 2 and 3, so that pair is applied
                    // twice.
                    a[0] = 0.76536686473018;
                    b0[0] = (c * c) / (4 + 2 * a[0] * c + c * c);
                    b1[0] = 2 * b0[0];
                    b2[0] = b0[0];
                    a1[0] = (2 * (c * c - 4)) / (4 + 2 * a[0] * c + c * c);
                    a2[0] = (4 - 2 * a[0] * c + c * c) / (4 + 2 * a[0] * c + c * c);
                    a[1] = 1.84775906502257;
                    b0[1] = (c * c) / (4 + 2 * a[1] * c + c * c);
                    b1[1] = 2 * b0[1];
                    b2[1] = b0[1];
                    a1[1] = (2 * (c * c - 4)) / (4 + 2 * a[1] * c + c * c);
                    a2[1] = (4 - 2 * a[1] * c + c * c) / (4 + 2 * a[1] * c + c * c);
                    b0[2] = b0[0];
                    b1[2] = b1[0];
                    b2[2] = b2[0];
                    a1[2] = a1[0];
                    a2[2] = a2[0];
                    b0[3] = b0[1];
                    b1[3] = b1[1];
                    b2[3] = b2[1];
                    a1[3] = a1[1];
                    a2[3] = a2[1];
                    break;
                // Odd or unsupported orders produce four passthrough stages.
                default:
                    b0[0] = 1;
                    b1[0] = 0;
                    b2[0] = 0;
                    a1[0] = 0;
                    a2[0] = 0;

                    b0[1] = 1;
                    b1[1] = 0;
                    b2[1] = 0;
                    a1[1] = 0;
                    a2[1] = 0;

                    b0[2] = 1;
                    b1[2] = 0;
                    b2[2] = 0;
                    a1[2] = 0;
                    a2[2] = 0;

                    b0[3] = 1;
                    b1[3] = 0;
                    b2[3] = 0;
                    a1[3] = 0;
                    a2[3] = 0;
                    break;
            }

            // Same five-words-per-stage layout with negated denominator terms as the other
            // designers.
            coef[0] = DAPFloatTo5P23(b0[0]);
            coef[1] = DAPFloatTo5P23(b1[0]);
            coef[2] = DAPFloatTo5P23(b2[0]);
            coef[3] = DAPFloatTo5P23(-a1[0]);
            coef[4] = DAPFloatTo5P23(-a2[0]);

            coef[5] = DAPFloatTo5P23(b0[1]);
            coef[6] = DAPFloatTo5P23(b1[1]);
            coef[7] = DAPFloatTo5P23(b2[1]);
            coef[8] = DAPFloatTo5P23(-a1[1]);
            coef[9] = DAPFloatTo5P23(-a2[1]);

            coef[10] = DAPFloatTo5P23(b0[2]);
            coef[11] = DAPFloatTo5P23(b1[2]);
            coef[12] = DAPFloatTo5P23(b2[2]);
            coef[13] = DAPFloatTo5P23(-a1[2]);
            coef[14] = DAPFloatTo5P23(-a2[2]);

            coef[15] = DAPFloatTo5P23(b0[3]);
            coef[16] = DAPFloatTo5P23(b1[3]);
            coef[17] = DAPFloatTo5P23(b2[3]);
            coef[18] = DAPFloatTo5P23(-a1[3]);
            coef[19] = DAPFloatTo5P23(-a2[3]);
        }

        /// <summary>
        /// High-pass counterpart of DAPLinkwitzLPF, using the same section structure per order.
        /// Unlike the other designers, its fc is a double; callers pass the UInt16 cutoff, which
        /// converts implicitly.
        /// </summary>
        private void DAPLinkwitzHPF(byte order, double fc, ref UInt32[] coef)
        {
            double Wc, c, a;
            double[] m = new double[4], m1 = new double[4], m2 = new double[4], n0 = new double[4], n1 = new double[4], n2 = new double[4];

            Wc = 2 * PI * fc / FS;
            c = 2 * Math.Tan(Wc / 2);
            // As in DAPBesAndButHPF, a equals c² / 2, which turns these expressions into the
            // standard bilinear high-pass coefficients.
            a = c * Math.Tan(Wc / 2);
            switch (order)
            {
                case 2:
                    // First-order high-pass section with damping 1 (n0 = 2 / (2 + c)), copied into
                    // stage 1 so it is applied twice.
                    n0[0] = c / (a + c);
                    n1[0] = -n0[0];
                    n2[0] = 0;
                    m1[0] = -(c - a) / (a + c);
                    m2[0] = 0;
                    n0[1] = n0[0];
                    n1[1] = n1[0];
                    n2[1] = n2[0];
                    m1[1] = m1[0];
                    m2[1] = m2[0];
                    n0[2] = 1;
                    n1[2] = 0;
                    n2[2] = 0;
                    m1[2] = 0;
                    m2[2] = 0;
                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
                case 4:
                    // Order 4 is one second-order high-pass section with damping 1.41421356,
                    // duplicated into stage 1.
                    m[0] = 1.41421356237309;

                    n0[0] = (c * c) / (a * a + a * m[0] * c + c * c);
                    n1[0] = -2 * n0[0];
                    n2[0] = n0[0];
                    m1[0] = -(2 * (c * c - a * a)) / (a * a + a * m[0] * c + c * c);
                    m2[0] = (a * a - a * m[0] * c + c * c) / (a * a + a * m[0] * c + c * c);
                    n0[1] = n0[0];
                    n1[1] = n1[0];
                    n2[1] = n2[0];
                    m1[1] = m1[0];
                    m2[1] = m2[0];
                    n0[2] = 1;
                    n1[2] = 0;
                    n2[2] = 0;
                    m1[2] = 0;
                    m2[2] = 0;
                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
                case 6:
                    // Order 6 uses three distinct second-order high-pass sections in stages 0 to 2
                    // and a passthrough in stage 3.
                    m[0] = 0.76536686473018;

                    n0[0] = (c * c) / (a * a + a * m[0] * c + c * c);
                    n1[0] = -2 * n0[0];
                    n2[0] = n0[0];
                    m1[0] = -(2 * (c * c - a * a)) / (a * a + a * m[0] * c + c * c);
                    m2[0] = (a * a - a * m[0] * c + c * c) / (a * a + a * m[0] * c + c * c);
                    m[1] = 1.84775906502257;
                    n0[1] = (c * c) / (a * a + a * m[1] * c + c * c);
                    n1[1] = -2 * n0[1];
                    n2[1] = n0[1];
                    m1[1] = -(2 * (c * c - a * a)) / (a * a + a * m[1] * c + c * c);
                    m2[1] = (a * a - a * m[1] * c + c * c) / (a * a + a * m[1] * c + c * c);
                    m[2] = 1.41421356237309;
                    n0[2] = (c * c) / (a * a + a * m[2] * c + c * c);
                    n1[2] = -2 * n0[2];
                    n2[2] = n0[2];
                    m1[2] = -(2 * (c * c - a * a)) / (a * a + a * m[2] * c + c * c);
                    m2[2] = (a * a - a * m[2] * c + c * c) / (a * a + a * m[2] * c + c * c);
                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
                case 8:
                    // Order 8 computes two sections and copies them into stages 2 and 3, so the
                    // pair runs twice.
                    m[0] = 0.76536686473018;

                    n0[0] = (c * c) / (a * a + a * m[0] * c + c * c);
                    n1[0] = -2 * n0[0];
                    n2[0] = n0[0];
                    m1[0] = -(2 * (c * c - a * a)) / (a * a + a * m[0] * c + c * c);
                    m2[0] = (a * a - a * m[0] * c + c * c) / (a * a + a * m[0] * c + c * c);
                    m[1] = 1.84775906502257;
                    n0[1] = (c * c) / (a * a + a * m[1] * c + c * c);
                    n1[1] = -2 * n0[1];
                    n2[1] = n0[1];
                    m1[1] = -(2 * (c * c - a * a)) / (a * a + a * m[1] * c + c * c);
                    m2[1] = (a * a - a * m[1] * c + c * c) / (a * a + a * m[1] * c + c * c);
                    n0[2] = n0[0];
                    n1[2] = n1[0];
                    n2[2] = n2[0];
                    m1[2] = m1[0];
                    m2[2] = m2[0];
                    n0[3] = n0[1];
                    n1[3] = n1[1];
                    n2[3] = n2[1];
                    m1[3] = m1[1];
                    m2[3] = m2[1];
                    break;
                default:
                    n0[0] = 1;
                    n1[0] = 0;
                    n2[0] = 0;
                    m1[0] = 0;
                    m2[0] = 0;

                    n0[1] = 1;
                    n1[1] = 0;
                    n2[1] = 0;
                    m1[1] = 0;
                    m2[1] = 0;

                    n0[2] = 1;
                    n1[2] = 0;
                    n2[2] = 0;
                    m1[2] = 0;
                    m2[2] = 0;

                    n0[3] = 1;
                    n1[3] = 0;
                    n2[3] = 0;
                    m1[3] = 0;
                    m2[3] = 0;
                    break;
            }

            // Packs the stages in the same layout as the other designers, so the low-pass and
            // high-pass blocks are interchangeable in shape.
            coef[0] = DAPFloatTo5P23(n0[0]);
            coef[1] = DAPFloatTo5P23(n1[0]);
            coef[2] = DAPFloatTo5P23(n2[0]);
            coef[3] = DAPFloatTo5P23(-m1[0]);
            coef[4] = DAPFloatTo5P23(-m2[0]);

            coef[5] = DAPFloatTo5P23(n0[1]);
            coef[6] = DAPFloatTo5P23(n1[1]);
            coef[7] = DAPFloatTo5P23(n2[1]);
            coef[8] = DAPFloatTo5P23(-m1[1]);
            coef[9] = DAPFloatTo5P23(-m2[1]);

            coef[10] = DAPFloatTo5P23(n0[2]);
            coef[11] = DAPFloatTo5P23(n1[2]);
            coef[12] = DAPFloatTo5P23(n2[2]);
            coef[13] = DAPFloatTo5P23(-m1[2]);
            coef[14] = DAPFloatTo5P23(-m2[2]);

            coef[15] = DAPFloatTo5P23(n0[3]);
            coef[16] = DAPFloatTo5P23(n1[3]);
            coef[17] = DAPFloatTo5P23(n2[3]);
            coef[18] = DAPFloatTo5P23(-m1[3]);
            coef[19] = DAPFloatTo5P23(-m2[3]);
        }

        /// <summary>
        /// Returns an 80-byte low-pass block for cutoff fc in Hz. The filter is built only when en
        /// is exactly 1; any other en value gives a passthrough block, as does a type code outside
        /// 0 to 15.
        /// </summary>
        public byte[] DAP_SetLpf(UInt16 fc, byte type, byte en)
        {
            // A new array starts all zero, and every path below writes all 20 elements before it
            // is serialized.
            UInt32[] lpfcoef = new UInt32[20];

            if (en == 1)
            {
                switch (type)
                {
                    // Type codes that call the designer with sel 0: 0, 2, 5, 7, 10 and 13 select
                    // orders 1, 2, 3, 4, 6 and 8.
                    case 0:
                        DAPBesAndButLPF(1, fc, ref lpfcoef, 0);
                        break;
                    case 2:
                        DAPBesAndButLPF(2, fc, ref lpfcoef, 0);
                        break;
                    case 5:
                        DAPBesAndButLPF(3, fc, ref lpfcoef, 0);
                        break;
                    case 7:
                        DAPBesAndButLPF(4, fc, ref lpfcoef, 0);
                        break;
                    case 10:
                        DAPBesAndButLPF(6, fc, ref lpfcoef, 0);
                        break;
                    case 13:
                        DAPBesAndButLPF(8, fc, ref lpfcoef, 0);
                        break;
                    // Type codes 1, 3, 6, 8, 11 and 14 select the same orders with sel 1. Types 0
                    // and 1 both yield order 1, and since order 1 ignores sel, they produce
                    // identical coefficients.
                    case 1:
                        DAPBesAndButLPF(1, fc, ref lpfcoef, 1);
                        break;
                    case 3:
                        DAPBesAndButLPF(2, fc, ref lpfcoef, 1);
                        break;
                    case 6:
                        DAPBesAndButLPF(3, fc, ref lpfcoef, 1);
                        break;
                    case 8:
                        DAPBesAndButLPF(4, fc, ref lpfcoef, 1);
                        break;
                    case 11:
                        DAPBesAndButLPF(6, fc, ref lpfcoef, 1);
                        break;
                    case 14:
                        DAPBesAndButLPF(8, fc, ref lpfcoef, 1);
                        break;
                    // Type codes 4, 9, 12 and 15 select DAPLinkwitzLPF at orders 2, 4, 6 and 8.
                    case 4:
                        DAPLinkwitzLPF(2, fc, ref lpfcoef);
                        break;
                    case 9:
                        DAPLinkwitzLPF(4, fc, ref lpfcoef);
                        break;
                    case 12:
                        DAPLinkwitzLPF(6, fc, ref lpfcoef);
                        break;
                    case 15:
                        DAPLinkwitzLPF(8, fc, ref lpfcoef);
                        break;
                    default:
                        // 0x00800000 is what DAPFloatTo5P23 returns for 1.0. These assignments
                        // therefore give the same four-passthrough block as a designer's default
                        // case, without doing any math.
                        lpfcoef[0] = lpfcoef[5] = lpfcoef[10] = lpfcoef[15] = 0x00800000;
                        lpfcoef[1] = lpfcoef[6] = lpfcoef[11] = lpfcoef[16] = 0;
                        lpfcoef[2] = lpfcoef[7] = lpfcoef[12] = lpfcoef[17] = 0;
                        lpfcoef[3] = lpfcoef[8] = lpfcoef[13] = lpfcoef[18] = 0;
                        lpfcoef[4] = lpfcoef[9] = lpfcoef[14] = lpfcoef[19] = 0;
                        break;
                }
            }
            else
            {
                // A disabled filter still returns a full block, a passthrough in every stage, so
                // the output always has the same size.
                lpfcoef[0] = lpfcoef[5] = lpfcoef[10] = lpfcoef[15] = 0x00800000;
                lpfcoef[1] = lpfcoef[6] = lpfcoef[11] = lpfcoef[16] = 0;
                lpfcoef[2] = lpfcoef[7] = lpfcoef[12] = lpfcoef[17] = 0;
                lpfcoef[3] = lpfcoef[8] = lpfcoef[13] = lpfcoef[18] = 0;
                lpfcoef[4] = lpfcoef[9] = lpfcoef[14] = lpfcoef[19] = 0;
            }
            // Always 20 words, so the result is always 80 bytes.
            return uint32_byte(lpfcoef);

        }

        /// <summary>
        /// Returns an 80-byte high-pass block. The en and type rules match DAP_SetLpf: the same
        /// type codes select the same orders and sel values, routed to the high-pass designers.
        /// </summary>
        public byte[] DAP_SetHpf(UInt16 fc, byte type, byte en)
        {
            UInt32[] hpfcoef = new UInt32[20];

            // Only en == 1 builds a filter; every other value falls to the passthrough block
            // below.
            if (en == 1)
            {
                switch (type)
                {
                    // Type codes 0, 2, 5, 7, 10 and 13 give orders 1, 2, 3, 4, 6 and 8 with sel 0.
                    case 0:
                        DAPBesAndButHPF(1, fc, ref hpfcoef, 0);
                        break;
                    case 2:
                        DAPBesAndButHPF(2, fc, ref hpfcoef, 0);
                        break;
                    case 5:
                        DAPBesAndButHPF(3, fc, ref hpfcoef, 0);
                        break;
                    case 7:
                        DAPBesAndButHPF(4, fc, ref hpfcoef, 0);
                        break;
                    case 10:
                        DAPBesAndButHPF(6, fc, ref hpfcoef, 0);
                        break;
                    case 13:
                        DAPBesAndButHPF(8, fc, ref hpfcoef, 0);
                        break;
                    // Type codes 1, 3, 6, 8, 11 and 14 give the same orders with sel 1. Types 0
                    // and 1 produce identical blocks because order 1 ignores sel.
                    case 1:
                        DAPBesAndButHPF(1, fc, ref hpfcoef, 1);
                        break;
                    case 3:
                        DAPBesAndButHPF(2, fc, ref hpfcoef, 1);
                        break;
                    case 6:
                        DAPBesAndButHPF(3, fc, ref hpfcoef, 1);
                        break;
                    case 8:
                        DAPBesAndButHPF(4, fc, ref hpfcoef, 1);
                        break;
                    case 11:
                        DAPBesAndButHPF(6, fc, ref hpfcoef, 1);
                        break;
                    case 14:
                        DAPBesAndButHPF(8, fc, ref hpfcoef, 1);
                        break;
                    // Type codes 4, 9, 12 and 15 give DAPLinkwitzHPF at orders 2, 4, 6 and 8.
                    case 4:
                        DAPLinkwitzHPF(2, fc, ref hpfcoef);
                        break;
                    case 9:
                        DAPLinkwitzHPF(4, fc, ref hpfcoef);
                        break;
                    case 12:
                        DAPLinkwitzHPF(6, fc, ref hpfcoef);
                        break;
                    case 15:
                        DAPLinkwitzHPF(8, fc, ref hpfcoef);
                        break;
                    default:
                        // An unknown type code writes four passthrough stages directly, with b0 =
                        // 0x00800000, the scaled value of 1.0.
                        hpfcoef[0] = hpfcoef[5] = hpfcoef[10] = hpfcoef[15] = 0x00800000;
                        hpfcoef[1] = hpfcoef[6] = hpfcoef[11] = hpfcoef[16] = 0;
                        hpfcoef[2] = hpfcoef[7] = hpfcoef[12] = hpfcoef[17] = 0;
                        hpfcoef[3] = hpfcoef[8] = hpfcoef[13] = hpfcoef[18] = 0;
                        hpfcoef[4] = hpfcoef[9] = hpfcoef[14] = hpfcoef[19] = 0;
                        break;
                }
            }
            else
            {
                // A disabled filter returns the same passthrough block, so it leaves the signal
                // unchanged.
                hpfcoef[0] = hpfcoef[5] = hpfcoef[10] = hpfcoef[15] = 0x00800000;
                hpfcoef[1] = hpfcoef[6] = hpfcoef[11] = hpfcoef[16] = 0;
                hpfcoef[2] = hpfcoef[7] = hpfcoef[12] = hpfcoef[17] = 0;
                hpfcoef[3] = hpfcoef[8] = hpfcoef[13] = hpfcoef[18] = 0;
                hpfcoef[4] = hpfcoef[9] = hpfcoef[14] = hpfcoef[19] = 0;
            }
            // Serializes the 20 words to 80 bytes in machine byte order.
            return uint32_byte(hpfcoef);
        }
    }
}
