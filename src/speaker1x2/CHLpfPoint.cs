/*
 * Holds one Xover filter point. A low-pass point starts at Fc 22000 with Index 0, a high-pass one
 * at Fc 20 with Index 1, and Fc is clamped to 20-22000.
 */
using System;

namespace speaker1x2
{
    class CHLpfPoint
    {
        public CHLpfPoint(bool highpass)
        {
            Fc.Value = (uint)(highpass ? 20 : 22000);
            HighPass = highpass;
        }
        public bool HighPass { get; private set; }

        public int Index { get { return HighPass ? 1 : 0; } }

        public bool EnabledValue;
        public CObject<uint> Fc = new CObject<uint>(22000, 1000, 20);
        public CObject<byte> Type = new CObject<byte>(15, 0, 0);
    }
}
