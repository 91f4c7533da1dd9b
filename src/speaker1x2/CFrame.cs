/*
 * Represents one frame as a key, function, direction and data, plus the timeout and resend count
 * that CAllFrames uses when sending it. ToSendFrame builds the bytes that CAllFrames.gotFrame
 * parses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace speaker1x2
{
    class CFrame
    {
        public static byte[] HeadByte = new byte[] { 0x5A , 0x5A };
        public string Key { get; private set; }

        public EFrameFun Fun { get; private set; }
        public EDir Dir { get; private set; }
        public List<byte> Data { get; private set; }
        public double TimeOut { get; set; } = CAllFrames.TimeOut;
        public int ReSend { get; set; } = 1;

        public CFrame(string key, EFrameFun fun, EDir dir, params byte[] data)
        {
            Key = key;
            Fun = fun;
            Dir = dir;
            Data = new List<byte>(data);
        }
        /// <summary>
        /// Layout: HeadByte, a 16-bit checksum, a 16-bit length (3 + data count, covering function
        /// and direction), a 16-bit function, a direction byte, then the data; 16-bit fields use
        /// BitConverter byte order. The checksum adds every byte after itself and wraps at 65536,
        /// and a frame with no data has a length of 3.
        /// </summary>
        public byte[] ToSendFrame()
        {
            byte[] head = CFrame.HeadByte;
            ushort cal = 0;
            byte[] len = BitConverter.GetBytes((ushort)(3 + Data.Count));
            byte[] fun = BitConverter.GetBytes((ushort)Fun);
            byte dir =(byte)Dir;
            byte[] data = Data.ToArray();

            foreach (byte item in len) cal += item;
            foreach (byte item in fun) cal += item;
            cal += dir;
            foreach (byte item in data) cal += item;

            List<byte> tmp = new List<byte>();
            tmp.AddRange(head);
            tmp.AddRange(BitConverter.GetBytes(cal));
            tmp.AddRange(len);
            tmp.AddRange(fun);
            tmp.Add(dir);
            tmp.AddRange(data);
            return tmp.ToArray();
        }
        public string ToLogString()
        {
            return "Fun=" + Fun.ToString() + ", Data=" + unitity.ToHexString(Data.ToArray());
        }
    }
}
