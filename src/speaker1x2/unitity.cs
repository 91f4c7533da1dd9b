/*
 * Shared helpers: hex text to and from bytes, byte-order reversal, distance-to-delay conversions
 * at a fixed speed of sound, culture-neutral decimal text, JSON and raw struct marshalling, and
 * clamping. COption uses the hex, reversal, decimal-text and Clamp helpers to build its byte frame
 * and its text line. The marshalling helpers swallow failures and return an empty array or a new T
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace speaker1x2
{
    static class unitity
    {
        /// <summary>
        /// Splits on single spaces and keeps only tokens that parse as one hex byte. "0A  FF zz"
        /// gives {0x0A, 0xFF}, because the empty token and "zz" are dropped.
        /// </summary>
        public static byte[] StringToHex(this string str)
        {
            var hex = str.Split(' ');
            List<byte> buffer = new List<byte>();
            for (int i = 0; i < hex.Length; i++)
                if (byte.TryParse(hex[i], NumberStyles.HexNumber, null, out byte v))
                {
                    buffer.Add(v);
                }
            return buffer.ToArray();
        }
        /// <summary>
        /// Writes up to count bytes as upper-case pairs separated by spaces; {10, 255} becomes "0A
        /// FF", which StringToHex reads back.
        /// </summary>
        public static string ToHexString(this byte[] buffer, int count = int.MaxValue)
        {
            List<string> str = new List<string>();
            for (int i = 0; i < buffer.Length && i < count; i++)
                str.Add(buffer[i].ToString("X2"));
            return string.Join(" ", str.ToArray());
        }
        /// <summary>
        /// Returns a new array holding the slice reversed; {1,2,3,4} with index 1 and count 2 gives
        /// {3,2}. The slice stops at the array's end, and an index past the end gives an empty
        /// array.
        /// </summary>
        public static byte[] Reverse(byte[] buffer, int index = 0, int count = int.MaxValue)
        {
            List<byte> buffers = new List<byte>();
            for (int i = index; i < buffer.Length && count > 0; i++, count--)
            {
                buffers.Insert(0, buffer[i]);
            }
            return buffers.ToArray();
        }
        /// <summary>
        /// Reverses the same slice but writes it back into buffer itself and returns that array:
        /// {1,2,3,4} with index 1 and count 2 becomes {1,3,2,4}.
        /// </summary>
        public static byte[] ReverseInPlace(byte[] buffer, int index = 0, int count = int.MaxValue)
        {
            List<byte> buffers = new List<byte>();
            for (int i = index; i < buffer.Length && count > 0; i++, count--)
            {
                buffers.Insert(0, buffer[i]);
            }
            for (int i = 0; i < buffers.Count; i++)
                buffer[index + i] = buffers[i];
            return buffer;
        }
        /// <summary>
        /// A call passing a bool picks this overload over the index-based one. With rev true, the
        /// inner Reverse() is LINQ's, which yields the sequence back to front.
        /// </summary>
        public static IEnumerable<byte> Reverse(this IEnumerable<byte> buffer, bool rev)
        {
            if (rev)
                return buffer.Reverse();
            else return buffer;
        }

        /// <summary>
        /// 声速千米/秒
        /// </summary>
        /// <param name="cm"></param>
        /// <returns></returns>
        public static decimal CM2MS(decimal cm)
        {
            // Converts distance in centimetres to travel time in milliseconds: 100 cm divided by
            // about 34.64 cm per ms is about 2.887 ms.
            return cm / CMpMS();
        }
        public static decimal IN2MS(decimal inc)
        {
            // Inches are turned into centimetres first, at 2.54 cm per inch.
            return CM2MS(inc * 2.54M);
        }

        /// <summary>
        /// 声速千米/秒
        /// </summary>
        /// <param name="ms"></param>
        /// <returns></returns>
        public static decimal MS2CM(decimal ms)
        {
            return CMpMS() * ms;
        }
        public static decimal MS2IN(decimal ms)
        {
            // For example, 1 ms is about 34.64 cm, which is about 13.64 in.
            return CMpMS() * ms / 2.54M;
        }
        public static decimal IN2FT(decimal inc)
        {
            return inc / 12M;
        }
        public static decimal FT2IN(decimal ft)
        {
            return ft * 12M;
        }
        public static decimal CM2M(decimal cm)
        {
            return cm / 100M;
        }
        public static decimal M2CM(decimal m)
        {
            return m * 100M;
        }
        /// <summary>
        /// 声音传播速度单位转换为米/秒，声速*350米/秒
        /// <para>增加10个单位温度，声速+6米/秒</para>
        /// </summary>
        /// <returns>声速=20.06*sqrt(temperature开氏度)</returns>
        private static decimal CMpMS()
        {
            // The speed of sound at a fixed 25 °C is 20.06 × √298.15 ≈ 346.4 m/s. Dividing by 1000
            // and multiplying by 100 turns that into about 34.64 centimetres per millisecond.
            return (decimal)(20.06 * Math.Sqrt(25 + 273.15) / 1000 * 100);
        }

        public static string douhao2dian(this string value)
        {
            // Makes decimal text culture-neutral for storage by always using '.'.
            return value.Replace(',', '.');
        }
        public static string dian2douhao(this string value)
        {
            // Probes the current culture: where the comma is the decimal mark, 1.2f formats as
            // "1,2", and '.' is then swapped back to ','.
            if ((string.Format("{0}", 1.2f).Contains(',')))
                return value.Replace('.', ',');
            else return value;
        }
        /// <summary>
        /// 解序列化
        /// </summary>
        public static T ToObject<T>(this string context) where T : new()
        {
            // Empty text, or JSON that deserializes to null, gives a new T instead of null.
            if (string.IsNullOrEmpty(context))
                return new T();
            T t = JsonConvert.DeserializeObject<T>(context);
            if (t == null)
                return new T();
            return t;
        }
        /// <summary>
        /// 序列化转Json
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string ToJson<T>(this T obj)
        {
            // Null is written as the text null, which ToObject turns back into a new T.
            if (obj == null)
                return "null";
            return JsonConvert.SerializeObject(obj);
        }
        public static byte[] Object2Array<T>(this T obj)
        {
            if (obj != null)
            {
                // Size and bytes follow the marshalled layout, which can differ from the managed
                // one. A null object or a marshalling failure gives an empty array, and the
                // unmanaged block is freed in every case.
                int size = Marshal.SizeOf(obj);
                IntPtr intPtr = Marshal.AllocHGlobal(size);
                try
                {
                    Marshal.StructureToPtr(obj, intPtr, false);
                    byte[] array = new byte[size];
                    Marshal.Copy(intPtr, array, 0, array.Length);
                    return array;
                }
                catch (Exception)
                {

                }
                finally
                {
                    Marshal.FreeHGlobal(intPtr);
                }
            }
            return Array.Empty<byte>();
        }
        public static T Array2Object<T>(this byte[] bytes, int offset = 0) where T : new()
        {
            int size = Marshal.SizeOf(typeof(T));
            IntPtr intPtr = Marshal.AllocHGlobal(size);
            try
            {
                // An array shorter than offset + size throws here, and the catch then yields a new
                // T.
                Marshal.Copy(bytes, offset, intPtr, size);
                return (T)(Marshal.PtrToStructure(intPtr, typeof(T)) ?? new T());
            }
            catch (Exception)
            {

            }
            finally
            {
                Marshal.FreeHGlobal(intPtr);
            }
            return new T();
        }


        public static double Clamp(this double self, double min, double max)
        {
            // When max is below min, the result is max whatever self is. Otherwise Clamp(7, 0, 3)
            // = 3 and Clamp(-2, 0, 3) = 0.
            if (max < min) return max;
            if (self < min)
                return min;
            if (self > max)
                return max;
            return self;
        }
    }
}
