/*
 * Holds a delay setting made of an enable flag and a delay that a CObject clamps to 0-16. It is
 * serialised to JSON through Ms and Enabled, and to a two-field comma line through ToString and
 * FromString.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

namespace speaker1x2
{
    /// <summary>
    /// 延时
    /// </summary>
    class CDelay : CBase, IData
    {
        /// <summary>
        /// 使能%0关1开
        /// </summary>
        [JsonProperty("Enabled")]
        public bool Enabled;
        /// <summary>
        /// 延时ms(0~16)
        /// </summary>
        [JsonProperty("Ms")]
        public float Ms { get { return _ms.Value; } set { _ms.Value = value; } }



        [JsonIgnore]
        public CObject<float> _ms = new CObject<float>(max: 16, val: 0, min: 0);

        public CDelay() { }
        public CDelay(bool input, int channel, int index) : base(input, channel, index) { }



        #region json


        /// <summary>
        /// Expects exactly two comma-separated fields, delay then flag. Both values are applied
        /// together only when both parse; otherwise nothing changes, and a delay above 16 is
        /// clamped to 16.
        /// </summary>
        public void FromString(string line)
        {
            float ms = Ms;
            bool e = Enabled;
            string[] s = line.Split(',');
            int i = 0;
            if (s.Length == 2)
            {
                if (float.TryParse(unitity.dian2douhao(s[i++]), out ms))
                {
                    if (bool.TryParse(s[i++], out e))
                    {
                        Ms = ms;
                        Enabled = e;
                    }
                }
            }
        }
        public override string ToString()
        {
            return string.Join(",", new String[2] {
                unitity.douhao2dian(Ms.ToString()),
                Enabled.ToString()
            });
        }
        #endregion
    }
}
