/*
 * Holds one set of audio processing settings and converts it three ways: to and from a 17-byte
 * device frame (Bytes), to and from a comma-separated text line (ToString/FromString), and to JSON
 * through its public properties. The decimal properties clamp each value into its range before
 * storing it in the narrow private fields. CopyTo and FromString assign through those properties,
 * so copied or parsed values are clamped as well, while the Bytes setter writes the fields
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HidSharp;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using LocalLoger;
using System.Collections.Concurrent;
using System.Management;

namespace speaker1x2
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    struct COption
    {
        private byte Unuser;
        private sbyte limiter;
        private float muteGain;
        private float unmuteGain;
        private sbyte noiseGate;
        public bool NoiseGateEnable;
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 5)]
        private readonly byte[] Buffer;
        /// <summary>
        /// Casting the clamped double to sbyte truncates toward zero, so -3.7 is stored as -3 and
        /// -90 becomes -80.
        /// </summary>
        public decimal NoiseGate { get => noiseGate; set => noiseGate = (sbyte)unitity.Clamp((double)value, -80, 0); }
        public decimal Limiter { get => limiter; set => limiter = (sbyte)unitity.Clamp((double)value, -20, 6); }
        /// <summary>
        /// Gains are kept as floats from 0.001 to 100, so setting 0 stores 0.001.
        /// </summary>
        public decimal MuteGain { get => (decimal)muteGain; set => muteGain = (float)unitity.Clamp((double)value, 0.001, 100); }
        public decimal UnmuteGain { get => (decimal)unmuteGain; set => unmuteGain = (float)unitity.Clamp((double)value, 0.001, 100); }
        /// <summary>
        /// Buffer is allocated only here; a default(COption) skips this constructor and leaves
        /// Buffer null.
        /// </summary>
        public COption()
        {
            Unuser = 0;
            limiter = 0;
            muteGain = 0.001f;
            unmuteGain = 0.001f;
            noiseGate = -75;
            NoiseGateEnable = false;
            Buffer = new byte[5];
        }
        /// <summary>
        /// Kept out of JSON, so serialized settings carry only the readable properties.
        /// </summary>
        [JsonIgnore]
        public byte[] Bytes
        {
            get
            {
                // Frame layout: byte 0 is Unuser, 1 limiter, 2–5 mute gain, 6–9 unmute gain, 10
                // noise gate, 11 enable flag and 12–16 Buffer, 17 bytes in all.
                List<byte> buffer = new List<byte>() { Unuser, (byte)limiter };
                // Gains go out divided by 1000, as floats with BitConverter's host byte order
                // reversed (big-endian on a little-endian PC); a mute gain of 0.5 is sent as
                // 0.0005f.
                buffer.AddRange(unitity.Reverse(BitConverter.GetBytes(muteGain / 1000f), true));
                buffer.AddRange(unitity.Reverse(BitConverter.GetBytes(unmuteGain / 1000f), true));
                buffer.Add((byte)noiseGate);
                buffer.AddRange(BitConverter.GetBytes(NoiseGateEnable));
                buffer.AddRange(Buffer);
                return buffer.ToArray();
            }
            set
            {
                int index = 0;
                Unuser = value[index++];
                limiter = (sbyte)value[index++];
                // Undoes the getter's byte order and scale, so gains read back match up to float
                // rounding; nothing here is clamped.
                muteGain = BitConverter.ToSingle(value.Skip(index).Take(4).Reverse(true).ToArray(), 0) * 1000f;
                unmuteGain = BitConverter.ToSingle(value.Skip(index += 4).Take(4).Reverse(true).ToArray(), 0) * 1000f;
                noiseGate = (sbyte)value[index += 4];
                NoiseGateEnable = BitConverter.ToBoolean(value, index += 1);
                // value needs at least 12 bytes and at most 17, since everything after index 12 is
                // copied into the 5-byte Buffer.
                value.Skip(index += 1).ToArray().CopyTo(Buffer, 0);
            }
        }

        /// <summary>
        /// Copies through the clamping setters. Unuser keeps dest's own value, and Buffer's
        /// contents are copied, so dest keeps its own array.
        /// </summary>
        public void CopyTo(ref COption dest)
        {
            dest.NoiseGate = NoiseGate;
            dest.Limiter = Limiter;
            dest.MuteGain = MuteGain;
            dest.UnmuteGain = UnmuteGain;
            dest.NoiseGateEnable = NoiseGateEnable;
            Buffer.CopyTo(dest.Buffer, 0);
        }
        /// <summary>
        /// Accepts only the seven-field form that ToString writes, e.g.
        /// "0,-75,0,0.001,0.001,False,00 00 00 00 00".
        /// </summary>
        public void FromString(string line)
        {
            var vs = line.Split(',');
            int index = 0;
            if (vs.Length == 7)
            {
                // Nothing is assigned until the first six fields all parse, so a wrong field count
                // or any failed parse leaves every value unchanged. dian2douhao swaps the stored
                // '.' for ',' under comma-decimal cultures so that TryParse can read it.
                if (byte.TryParse(vs[index++], out byte unuser))
                    if (decimal.TryParse(vs[index++].dian2douhao(), out decimal noisegate))
                        if (decimal.TryParse(vs[index++].dian2douhao(), out decimal limiter))
                            if (decimal.TryParse(vs[index++].dian2douhao(), out decimal muteGain))
                                if (decimal.TryParse(vs[index++].dian2douhao(), out decimal unmuteGain))
                                    if (bool.TryParse(vs[index++], out bool noisegateEnable))
                                    {
                                        Unuser = unuser;
                                        NoiseGate = noisegate;
                                        Limiter = limiter;
                                        MuteGain = muteGain;
                                        UnmuteGain = unmuteGain;
                                        NoiseGateEnable = noisegateEnable;
                                        // More than five hex bytes would overrun Buffer and throw;
                                        // fewer overwrite only its first bytes.
                                        vs[index++].StringToHex().CopyTo(Buffer, 0);
                                    }
            }
        }

        public override string ToString()
        {
            // Decimals are written with '.' whatever the culture, so commas in the line act only
            // as separators.
            return string.Join(",", new string[] { Unuser.ToString(), NoiseGate.ToString().douhao2dian(), Limiter.ToString().douhao2dian(),
            MuteGain.ToString().douhao2dian(), UnmuteGain.ToString().douhao2dian(), NoiseGateEnable.ToString(), Buffer.ToHexString()});
        }
    }
}
