/*
 * Holds direction, channel, index and communication offset; all four fields are JsonIgnore, so
 * Newtonsoft.Json serialization omits them.
 */
using Newtonsoft.Json;

namespace speaker1x2
{
    internal class CBase
    {
        [JsonIgnore]
        public bool In;                 //输入或输出
        [JsonIgnore]
        public int Ch;                  //通道
        [JsonIgnore]
        public int Index;               //索引
        [JsonIgnore]
        public ushort 偏移量;            //通信时的偏移量
        /// <summary>
        /// Leaves In false and Ch, Index and 偏移量 at zero.
        /// </summary>
        public CBase()
        {

        }
        /// <summary>
        /// 偏移量 is not set here and stays zero.
        /// </summary>
        public CBase(bool input, int channel, int index)
        {
            In = input;
            Ch = channel;
            Index = index;
        }

    }
}
