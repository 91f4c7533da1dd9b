/*
 * Holds one EQ band: its index, an enable flag, and values clamped by CObject, with Q at 0.27-15,
 * Gain at ±15, Fc at 20-22000 and Type at 0-15.
 */
using System;

namespace speaker1x2
{
    class CEQPoint
    {
        public CEQPoint(int index, uint fc)
        {
            Index = index;
            Fc.Value = fc;
        }

        public int Index { get; private set; }
        public bool Enabled;
        public CObject<float> Q = new CObject<float>(15, 1.41f, 0.27f);
        public CObject<float> Gain = new CObject<float>(15, 0, -15);
        public CObject<uint> Fc = new CObject<uint>(22000, 1000, 20);
        public CObject<byte> Type = new CObject<byte>(15, 0, 0);
    }
}
