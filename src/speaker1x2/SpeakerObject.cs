/*
 * Models one speaker processor configuration as nested parameter objects: CConf holds input gains,
 * input EQs and a list of COutput channels, and each COutput has its own gain, limiter, crossover,
 * delay and EQs. Numeric values sit in CObject holders built as (max, value, min), the order
 * CGain's constructor passes them on. Each part turns itself into comma-separated text and back,
 * and CConf joins those parts with ';' into one line that its FromString splits again in the same
 * order. CConf.Bytes packs the same values into a fixed binary layout chosen by Index, and its
 * setter reads that layout back field by field, so the getter and setter must change together.
 * CopyTo and CopyTo_Mode write values into another CConf's existing objects instead of replacing
 * them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
namespace speaker1x2
{
    /**
     * EQ
     * */
    class CEq:CBase,IData
    {
        
        /// <summary>
        /// Type starts at 0 within 0 to 15, and Bytes writes it as a single byte.
        /// </summary>
        CObject<int> _type = new CObject<int>( 15, 0, 0);
        [JsonProperty("Type")]
        public int Type { get { return _type.Value; } set { _type.Value = value; } }

        /// <summary>
        /// Gain starts at 0 within -15 to 15.
        /// </summary>
        CObject<float> _gain = new CObject<float>(15.0f, 0.0f,-15.0f);
        [JsonProperty("Gain")]
        public float Gain { get { return _gain.Value; } set { _gain.Value = value; } }

        /// <summary>
        /// Q starts at 4.32 within 0.27 to 15.
        /// </summary>
        CObject<float> _q = new CObject<float>(15.0f, 4.320f, 0.27f);
        [JsonProperty("Q")]
        public float Q { get { return _q.Value; } set { _q.Value = value; } }

        /// <summary>
        /// Fc spans 20 to 22000. The constructor replaces the starting 20 with its own frequency,
        /// and Bytes casts Fc to UInt16, which holds 22000 without loss.
        /// </summary>
        CObject<int> _fc = new CObject<int>(22000, 20, 20);
        [JsonProperty("Fc")]
        public int Fc { get { return _fc.Value; } set { _fc.Value = value; } }

        [JsonProperty("Enabled")]
        public bool Enabled=false;

        /// <summary>
        /// The input flag, channel and index go to CBase, and f becomes the starting Fc.
        /// </summary>
        public CEq(int f, bool input, int channel,int index):base(input, channel, index)
        {
            Fc = f;
        }

        //IData
        public void FromString(string line)
        {
            int tmpType=Type;
            float tmpGain = Gain;
            float tmpQ = Q;
            int tmpFc = Fc;
            bool tmpEnabled;
            string[] args = line.Split(',');
            int i = 0;
            // Parsing is all-or-nothing: the line must have exactly five comma parts in the order
            // Type, Gain, Q, Fc, Enabled, and every part must parse. Float parts pass through
            // unitity.dian2douhao first. For example, "2,3,1,1000" has four parts and changes
            // nothing, and a non-number in any slot also leaves all five values as they were.
            if (args.Length == 5)
                if (int.TryParse(args[i++], out tmpType))
                    if (float.TryParse(unitity.dian2douhao(args[i++]), out tmpGain))
                        if (float.TryParse(unitity.dian2douhao(args[i++]), out tmpQ))
                            if (int.TryParse(args[i++], out tmpFc))
                                if (bool.TryParse(args[i++], out tmpEnabled))
                                {
                                    Type = tmpType;
                                    Gain = tmpGain;
                                    Q = tmpQ;
                                    Fc = tmpFc;
                                    Enabled = tmpEnabled;
                                }
        }
        public override string ToString()
        {
            // The parts come out in the order FromString reads them. Float text passes through
            // unitity.douhao2dian, the counterpart of the dian2douhao call used when parsing, and
            // bool.ToString gives True or False, which bool.TryParse accepts.
            string[] args = { 
                Type.ToString(),
                unitity.douhao2dian(Gain.ToString()),
                unitity.douhao2dian(Q.ToString()),
                Fc.ToString(),
                Enabled.ToString() 
            };
            return String.Join(",", args);
            
        }
        //IData end
    }
    /**
     * Gain
     * */
    class CGain:CBase,IData
    {
        /// <summary>
        /// The range of this holder comes from whichever constructor runs.
        /// </summary>
        CObject<float> _gain;
        [JsonProperty("Gain")]
        public float Gain { get { return _gain.Value; } set { _gain.Value = value; } }
        [JsonProperty("Mute")]
        public bool Mute = false;
        [JsonProperty("Pol_")]
        public bool Pol_ = false;

        /// <summary>
        /// Without arguments the gain starts at 0 with the widest float range, and no channel or
        /// index is passed to CBase.
        /// </summary>
        public CGain()
        {
            _gain = new CObject<float>(float.MaxValue, 0.0f, float.MinValue);
        }
        /// <summary>
        /// Parameters arrive as max, min, value but go to CObject as max, value, min. For example,
        /// CConf's InGain (10, -60, -60) starts at -60 within -60 to 10.
        /// </summary>
        public CGain(bool input, int channel,int index, float max, float min, float value):base(input, channel, index)
        {
            _gain = new CObject<float>(max, value, min);
        }
        //IData
        public void FromString(string line)
        {
            float tmpGain = Gain;
            bool tmpMute, tmpPol;
            string[] args = line.Split(',');
            int i = 0;
            // The line needs exactly three parts, Gain, Mute, Pol_. A wrong count or any failed
            // parse leaves all three fields unchanged.
            if (args.Length == 3)
                if (float.TryParse(unitity.dian2douhao(args[i++]), out tmpGain))
                    if (bool.TryParse(args[i++], out tmpMute))
                        if (bool.TryParse(args[i++], out tmpPol))
                        {
                            Gain = tmpGain;
                            Mute = tmpMute;
                            Pol_ = tmpPol;
                        }
        }
        public override string ToString()
        {
            // Same order as FromString reads, with the float going through unitity.douhao2dian.
            string[] args = { unitity.douhao2dian(Gain.ToString()), Mute.ToString(), Pol_.ToString() };
            return String.Join(",", args);
        }
        //IData end
    }
    /**
     * hlpf
     * */
    class CHlpf : CBase, IData
    {
        
        /// <summary>
        /// Type starts at 0 within 0 to 15, and Fc starts at 20 within 20 to 22000.
        /// </summary>
        CObject<int> _type=new CObject<int>( 15, 0, 0);
        [JsonProperty("Type")]
        public int Type { get { return _type.Value; } set { _type.Value = value; } }
        
        CObject<int> _fc = new CObject<int>(22000, 20, 20);
        [JsonProperty("Fc")]
        public int Fc { get { return _fc.Value; } set { _fc.Value = value; } }
        [JsonProperty("Enabled")]
        public bool Enabled = false;

        /// <summary>
        /// Leaves the defaults: Fc 20, Type 0, disabled.
        /// </summary>
        public CHlpf()
        {
        }
        public CHlpf(int f, bool input, int channel, int index) : base(input, channel, index)
        {
            Fc = f;
        }


        public void FromString(string line)
        {
            int tmpType=Type;
            int tmpFc=Fc;
            bool tmpEnabled;
            string[] args = line.Split(',');
            int i = 0;
            // The line needs exactly three parts, Type, Fc, Enabled. Both numbers are integers, so
            // no unitity conversion applies. Any failure leaves the filter unchanged.
            if (args.Length == 3)
                if (int.TryParse(args[i++], out tmpType))
                    if (int.TryParse(args[i++], out tmpFc))
                        if (bool.TryParse(args[i++], out tmpEnabled))
                        {
                            Type = tmpType;
                            Fc = tmpFc;
                            Enabled = tmpEnabled;
                        }
        }
        public override string ToString()
        {
            // Integer text needs no unitity conversion, unlike the float fields of CEq and CGain.
            string[] args = { Type.ToString(), Fc.ToString(), Enabled.ToString() };
            return String.Join(",", args);
        }
    }
    /// <summary>
    /// Output limiter. Its text form orders the values Threshole, Attack, Release, Ratio, while
    /// CConf.Bytes writes them as Threshole, Ratio, Attack, Release, so each format keeps its own
    /// order.
    /// </summary>
    class CLimiter:CBase,IData
    {
        /// <summary>
        /// Threshole starts at 0 within -80 to 10.
        /// </summary>
        CObject<float> _threshole = new CObject<float>(10.0f, 0.0f, -80.0f);
        [JsonProperty("Threshole")]
        public float Threshole { get { return _threshole.Value; } set { _threshole.Value = value; } }
        /// <summary>
        /// Attack starts at 100 within 1 to 5000.
        /// </summary>
        CObject<float> _attack = new CObject<float>(5000, 100, 1);
        [JsonProperty("Attack")]
        public float Attack { get { return _attack.Value; } set { _attack.Value = value; } }

        /// <summary>
        /// Release starts at its minimum of 10, with a maximum of 5000.
        /// </summary>
        CObject<float> _release = new CObject<float>(5000, 10, 10);
        [JsonProperty("Release")]
        public float Release { get { return _release.Value; } set { _release.Value = value; } }

        /// <summary>
        /// Ratio starts at its maximum of 100, with a minimum of 1.
        /// </summary>
        CObject<float> _ratio = new CObject<float>(100, 100, 1);
        [JsonProperty("Ratio")]
        public float Ratio { get { return _ratio.Value; } set { _ratio.Value = value; } }
        
        /// <summary>
        /// Stored in JSON under the name Enabled, although the field is EnabledValue. It defaults
        /// to false.
        /// </summary>
        [JsonProperty("Enabled")]
        public bool EnabledValue;

        public CLimiter()
        {
        }
        public CLimiter(bool input, int channel, int index):base(input, channel, index)
        {
        }

        public void FromString(string line)
        {
            float tmpThreshole = Threshole;
            float tmpAttack = Attack;
            float tmpRelease = Release;
            float tmpRatio = Ratio;
            bool tmpEnabledValue;
            string[] args = line.Split(',');
            int i = 0;
            // The line needs exactly five parts, with every float first passed through
            // unitity.dian2douhao. Any failed part or a wrong count leaves all five values as they
            // were.
            if (args.Length == 5)
                if (float.TryParse(unitity.dian2douhao(args[i++]), out tmpThreshole))
                    if (float.TryParse(unitity.dian2douhao(args[i++]), out tmpAttack))
                        if (float.TryParse(unitity.dian2douhao(args[i++]), out tmpRelease))
                            if (float.TryParse(unitity.dian2douhao(args[i++]), out tmpRatio))
                                if (bool.TryParse(args[i++], out tmpEnabledValue))
                                {
                                    Threshole = tmpThreshole;
                                    Attack = tmpAttack;
                                    Release = tmpRelease;
                                    Ratio = tmpRatio;
                                    EnabledValue = tmpEnabledValue;
                                }
        }
        public override string ToString()
        {
            string[] args = {
                unitity.douhao2dian(Threshole.ToString()),
                unitity.douhao2dian(Attack.ToString()),
                unitity.douhao2dian(Release.ToString()),
                unitity.douhao2dian(Ratio.ToString()),
                EnabledValue.ToString()
            };
            return String.Join(",", args);
        }


    }
    /// <summary>
    /// Whole configuration of one mode or preset. The first UnuserCount (5) entries of InputEQs go
    /// into Bytes only in the Index &lt;= 1 layout and are the only input EQs CopyTo copies. The
    /// entries from index 5 on are written in every layout.
    /// </summary>
    class CConf: IData {
        /// <summary>
        /// 表没用的前5个eq
        /// </summary>
        public const int UnuserCount = 5;
        //DX148 eq：4+5+3
        public const int DX148InputEQCount = 4;
        /// <summary>
        /// The three DX148 counts add up to 12 EQs.
        /// </summary>
        public const int DX148ModeEQCount = 5;
        public const int DX148UserEQCount = 3;

        /// <summary>
        /// Index selects the Bytes layout: 1 or less gives the full layout, anything above 1 gives
        /// only the preset EQs. It is not saved to JSON and neither constructor sets it, so it
        /// stays 0 until assigned.
        /// </summary>
        [JsonIgnore]
        public int Index { get; set; }
        /// <summary>
        /// Each of the four gains starts at -60 within -60 to 10. Only InGain goes into Bytes and
        /// the text form; InGain2, InGain3 and ModeGain travel only through JSON and CopyTo.
        /// </summary>
        [JsonProperty("InGain")]
        public CGain InGain = new CGain(true, 0, 0, 10.0f, -60.0f, -60.0f);
        [JsonProperty("InGain2")]
        public CGain InGain2 = new CGain(true, 0, 0, 10.0f, -60.0f, -60.0f);
        [JsonProperty("InGain3")]
        public CGain InGain3 = new CGain(true, 0, 0, 10.0f, -60.0f, -60.0f);
        [JsonProperty("ModeGain")]
        public CGain ModeGain = new CGain(true, 0, 0, 10.0f, -60.0f, -60.0f);
        /// <summary>
        /// InDelay appears in the text form and CopyTo but not in Bytes.
        /// </summary>
        [JsonProperty("InDelay")]
        public CDelay InDelay = new CDelay(true, 0, 0);
        /// <summary>
        /// Mix and Vu are excluded from JSON, so a saved file does not restore them.
        /// </summary>
        [JsonIgnore]
        public byte[] Mix = new byte[16];
        [JsonIgnore]
        public byte[] Vu = new byte[8];

        /// <summary>
        /// Stays empty unless CConf(UInt16) or JSON fills it. Bytes needs at least five entries
        /// when Index &lt;= 1, and it reads from index 5 to the end in every layout.
        /// </summary>
        [JsonProperty("InputEQs")]
        public List<CEq> InputEQs = new List<CEq>();
        /// <summary>
        /// Option starts with NoiseGate -80. It is not part of the text form, Bytes or CopyTo.
        /// </summary>
        [JsonProperty("Option")]
        public COption Option = new COption() { NoiseGate = -80 };
        /// <summary>
        /// Bytes and its setter expect every output to have at least five EQs.
        /// </summary>
        [JsonProperty("Output")]
        public List<COutput> Output = new List<COutput>();

        /// <summary>
        /// Leaves Output and InputEQs empty. JSON deserialization, which by default adds to an
        /// existing list, then fills them with no default entries in front.
        /// </summary>
        public CConf()
        {
        }

        /// <summary>
        /// Builds two outputs, channels 0 and 1, with ten EQs each, and nine input EQs with Fc from
        /// 100 to 10000. The argument numbers the input EQs one after another: 3 gives indices 3 to
        /// 11. Of the nine, five form the UnuserCount group and four are preset EQs.
        /// </summary>
        public CConf(UInt16 index)
        {

            Output = new List<COutput>();
            Output.Add(new COutput(0));
            Output.Add(new COutput(1));


            InputEQs = new List<CEq>()
            {
                new CEq(100, true, 0, index++),
                new CEq(200, true, 0, index++),
                new CEq(400, true, 0, index++),
                new CEq(500, true, 0, index++),
                new CEq(1000, true, 0, index++),
                new CEq(2000, true, 0, index++),
                new CEq(4000, true, 0, index++),
                new CEq(5000, true, 0, index++),
                new CEq(10000, true, 0, index++),
            };

        
        }

        private byte[] _presetName = new byte[5];

        /// <summary>
        /// Copies only the output EQ settings. conf needs at least as many outputs as this object,
        /// and each of its outputs at least as many EQs, or the indexing throws.
        /// </summary>
        public void CopyTo_Mode(CConf conf)
         {

            for (int j = 0; j < Output.Count; j++)
            {
                for (int i = 0; i < Output[j].EQs.Count; i++)
                {
                    //outputeqs
                    conf.Output[j].EQs[i].Q = Output[j].EQs[i].Q;
                    conf.Output[j].EQs[i].Gain = Output[j].EQs[i].Gain;
                    conf.Output[j].EQs[i].Fc = Output[j].EQs[i].Fc;
                    conf.Output[j].EQs[i].Type = Output[j].EQs[i].Type;
                    conf.Output[j].EQs[i].Enabled = Output[j].EQs[i].Enabled;
                }
            }
        }

        /// <summary>
        /// Copies values into conf's existing objects, so any code holding references to those
        /// objects sees the new values. conf needs at least five InputEQs and outputs and EQs
        /// matching this object's counts. Option, Mix, Vu, Index and input EQs past the first five
        /// are not copied.
        /// </summary>
        public void CopyTo(CConf conf)
        {

            conf.InGain.Gain = InGain.Gain;
            conf.InGain.Mute = InGain.Mute;
            conf.InGain.Pol_ = InGain.Pol_;

            // CDelay carries only Ms and Enabled here.
            conf.InDelay.Ms = InDelay.Ms;
            conf.InDelay.Enabled = InDelay.Enabled;

            conf.InGain2.Gain = InGain2.Gain;
            conf.InGain2.Mute = InGain2.Mute;
            conf.InGain2.Pol_ = InGain2.Pol_;

            conf.InGain3.Gain = InGain3.Gain;
            conf.InGain3.Mute = InGain3.Mute;
            conf.InGain3.Pol_ = InGain3.Pol_;

            conf.ModeGain.Gain = ModeGain.Gain;
            conf.ModeGain.Mute = ModeGain.Mute;
            conf.ModeGain.Pol_ = ModeGain.Pol_;
            //mode-inputeq
            for (int j = 0; j < UnuserCount; j++)//开始前5个是input
            {
                // Preset EQs from index 5 on keep conf's own values.
                conf.InputEQs[j].Q = InputEQs[j].Q;
                conf.InputEQs[j].Gain = InputEQs[j].Gain;
                conf.InputEQs[j].Fc = InputEQs[j].Fc;
                conf.InputEQs[j].Type = InputEQs[j].Type;
                conf.InputEQs[j].Enabled = InputEQs[j].Enabled;
            }
            //mode-outputeq
            for (int j = 0; j < Output.Count; j++)
            {
                for (int i = 0; i < Output[j].EQs.Count; i++)
                {
                    //outputeqs
                    conf.Output[j].EQs[i].Q = Output[j].EQs[i].Q;
                    conf.Output[j].EQs[i].Gain = Output[j].EQs[i].Gain;
                    conf.Output[j].EQs[i].Fc = Output[j].EQs[i].Fc;
                    conf.Output[j].EQs[i].Type = Output[j].EQs[i].Type;
                    conf.Output[j].EQs[i].Enabled = Output[j].EQs[i].Enabled;
                }
            }
            //output
            for (int i = 0; i < Output.Count; i++)
            {
                
                //out gain
                conf.Output[i].OutGain.Gain = Output[i].OutGain.Gain;
                conf.Output[i].OutGain.Mute = Output[i].OutGain.Mute;
                conf.Output[i].OutGain.Pol_ = Output[i].OutGain.Pol_;
                //out limiter
                conf.Output[i].Limiter.Threshole = Output[i].Limiter.Threshole;
                // All five limiter values are copied, the same set the limiter's text form
                // carries.
                conf.Output[i].Limiter.Release = Output[i].Limiter.Release;
                conf.Output[i].Limiter.Ratio = Output[i].Limiter.Ratio;
                conf.Output[i].Limiter.Attack = Output[i].Limiter.Attack;
                conf.Output[i].Limiter.EnabledValue = Output[i].Limiter.EnabledValue;
                //out xover
                conf.Output[i].Xover.High.Fc = Output[i].Xover.High.Fc;
                // Xover's High and Low filters are copied field by field, so conf keeps its own
                // CHlpf instances and its ListCHlpf still points at them.
                conf.Output[i].Xover.High.Type = Output[i].Xover.High.Type;
                conf.Output[i].Xover.High.Enabled = Output[i].Xover.High.Enabled;
                conf.Output[i].Xover.Low.Fc = Output[i].Xover.Low.Fc;
                conf.Output[i].Xover.Low.Type = Output[i].Xover.Low.Type;
                conf.Output[i].Xover.Low.Enabled = Output[i].Xover.Low.Enabled;
                //out delay
                conf.Output[i].Delay.Ms = Output[i].Delay.Ms;
                conf.Output[i].Delay.Enabled = Output[i].Delay.Enabled;
                //out eqs
                for (int j = 0; j < Output[i].EQs.Count; j++)
                {
                    //outputeqs
                    conf.Output[i].EQs[j].Q = Output[i].EQs[j].Q;
                    conf.Output[i].EQs[j].Gain = Output[i].EQs[j].Gain;
                    conf.Output[i].EQs[j].Fc = Output[i].EQs[j].Fc;
                    conf.Output[i].EQs[j].Type = Output[i].EQs[j].Type;
                    conf.Output[i].EQs[j].Enabled = Output[i].EQs[j].Enabled;
                }
            }

        }
        /// <summary>
        /// Binary image built in a fixed order. With two outputs and nine input EQs the full layout
        /// (Index &lt;= 1) is 8 + 16 + 8 + 8 + 60 bytes up to 0x64, then 48 bytes of preset EQs,
        /// 120 of output EQs, 16 of delays and 40 of limiters, 324 bytes in all. For Index &gt; 1
        /// only the 48 preset EQ bytes remain.
        /// </summary>
        [JsonIgnore]
        public byte[] Bytes
        {
            get
            {
                List<byte> list = new List<byte>();

                byte[] bytes;

           

                if (Index <= 1)
                {

                    //0x00//input gain
                    bytes = BitConverter.GetBytes(InGain.Gain);
                    // Every multi-byte value goes through unitity.Reverse before it is appended,
                    // and the setter reads it back through the same helper. Gain, Pol_, Mute and
                    // two zero bytes make an 8-byte record.
                    list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                    list.Add((byte)(InGain.Pol_ ? 1 : 0));
                    list.Add((byte)(InGain.Mute ? 1 : 0));
                    list.AddRange(new byte[2]);

                    //0x08//output gain
                    for (int i = 0; i < Output.Count; i++)
                    {
                        // One 8-byte record per output, so two outputs fill 0x08 to 0x17.
                        bytes = BitConverter.GetBytes(Output[i].OutGain.Gain);
                        list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                        list.Add((byte)(Output[i].OutGain.Pol_ ? 1 : 0));
                        list.Add((byte)(Output[i].OutGain.Mute ? 1 : 0));
                        list.AddRange(new byte[2]);
                    }

                    //0x18//high xover filter
                    for (int i = 0; i < Output.Count; i++)
                    {

                        CHlpf pHLPF = Output[i].Xover.High;
                        // Fc as 2 bytes, then Type and Enabled as one byte each, a 4-byte record
                        // per output. High comes before Low, and the setter reads them in that
                        // order.
                        bytes = BitConverter.GetBytes((UInt16)pHLPF.Fc);
                        list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));//reverse
                        list.Add((byte)(pHLPF.Type));
                        list.Add((byte)(pHLPF.Enabled ? 1 : 0));

                    }

                    //0x20//low xover filter
                    for (int i = 0; i < Output.Count; i++)
                    {
                        // Same 4-byte shape as the high filter, filling 0x20 to 0x27 for two
                        // outputs.
                        CHlpf pHLPF = Output[i].Xover.Low;
                        bytes = BitConverter.GetBytes((UInt16)pHLPF.Fc);
                        list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                        list.Add((byte)(pHLPF.Type));
                        list.Add((byte)(pHLPF.Enabled ? 1 : 0));
                    }

                    //0x28//inputeqs
                    for (int j = 0; j < UnuserCount; j++)//开始前5个是input
                    {
                        {
                            // Each EQ record is 12 bytes: Q and Gain as 4-byte floats, Fc as 2
                            // bytes, then Type and Enabled. Five records fill 60 bytes from 0x28.
                            CEq pEq = InputEQs[j];
                            bytes = BitConverter.GetBytes(pEq.Q);
                            list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                            bytes = BitConverter.GetBytes(pEq.Gain);
                            list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                            bytes = BitConverter.GetBytes((UInt16)pEq.Fc);
                            list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                            list.Add((byte)pEq.Type);
                            list.Add((byte)(pEq.Enabled ? 1 : 0));
                        }

                    }
                }

                //preset eqs
                #region
                for (int j = UnuserCount; j < InputEQs.Count; j++)//开始前5个是input
                {
                    // Written in every layout. With nine input EQs this is 4 × 12 = 48 bytes, and
                    // it is the whole array when Index > 1.
                    CEq pEq = InputEQs[j];
                    bytes = BitConverter.GetBytes(pEq.Q);
                    list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                    bytes = BitConverter.GetBytes(pEq.Gain);
                    list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                    bytes = BitConverter.GetBytes((UInt16)pEq.Fc);
                    list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                    list.Add((byte)pEq.Type);
                    list.Add((byte)(pEq.Enabled ? 1 : 0));
                }
                #endregion
                //outputeq
                int outEQCount = 5;

                // Only the first five EQs of each output are written, so EQs 5 to 9 of a ten-EQ
                // output never reach the binary form. Two outputs give 2 × 5 × 12 = 120 bytes.
                if (Index <= 1)
                {
                    for (int i = 0; i < Output.Count; i++)
                    {
                        for (int j = 0; j < outEQCount; j++)
                        {
                            CEq pEq = Output[i].EQs[j];
                            bytes = BitConverter.GetBytes(pEq.Q);
                            list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                            bytes = BitConverter.GetBytes(pEq.Gain);
                            list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                            bytes = BitConverter.GetBytes((UInt16)pEq.Fc);
                            list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                            list.Add((byte)pEq.Type);
                            list.Add((byte)(pEq.Enabled ? 1 : 0));
                        }
                    }

                    //out delay
                    for (int i = 0; i < Output.Count; i++)
                    {
                        // A 4-byte Ms value, an Enabled byte and three zero bytes, 8 bytes per
                        // output.
                        bytes = BitConverter.GetBytes(Output[i].Delay.Ms);
                        list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));
                        list.Add((byte)(Output[i].Delay.Enabled ? 1 : 0));
                        list.AddRange(new byte[3]);
                    }

                    //out limiter
                    for (int i = 0; i < Output.Count; i++)
                    {
                        // Binary order is Threshole, Ratio, Attack, Release, then Enabled and
                        // three zero bytes, 20 bytes per output.
                        bytes = BitConverter.GetBytes(Output[i].Limiter.Threshole);
                        list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));

                        bytes = BitConverter.GetBytes(Output[i].Limiter.Ratio);
                        list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));

                        bytes = BitConverter.GetBytes(Output[i].Limiter.Attack);
                        list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));

                        bytes = BitConverter.GetBytes(Output[i].Limiter.Release);
                        list.AddRange(unitity.Reverse(bytes, 0, int.MaxValue));

                        list.Add((byte)(Output[i].Limiter.EnabledValue ? 1 : 0));
                        list.AddRange(new byte[3]);
                    }

                    return list.ToArray();
                }

                return list.ToArray();
            }
            // Reads the layout the getter writes for the current Index and Output count. The array
            // must come from the same layout, and be at least as long, or the offsets fall out of
            // step. Values go into the existing InGain, Output and InputEQs objects, so those must
            // already exist in matching numbers.
            set
            {
                int offset = 0;
                LocalLoger.Logs.Info("处理存档数据，Mode=", Index.ToString());
                //0x00//input gain
                if (Index <=1)
                {
                    // Each field is taken through unitity.Reverse at the current offset with its
                    // own width, then offset moves past that width. The two padding bytes after
                    // Mute are skipped.
                    InGain.Gain = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                    offset += 4;
                    InGain.Pol_ = value[offset++] != 0;
                    InGain.Mute = value[offset++] != 0;
                    offset += 2;

                    for (int i = 0; i < Output.Count; i++)
                    {
                        //0x08 out gain
                        Output[i].OutGain.Gain = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                        offset += 4;
                        Output[i].OutGain.Pol_ = value[offset++] != 0;
                        Output[i].OutGain.Mute = value[offset++] != 0;
                        offset += 2;
                    }

                    //0x18//high xover filter
                    for (int i = 0; i < Output.Count; i++)
                    {
                        // Fc is read as 2 bytes, then Type and Enabled as single bytes, mirroring
                        // the getter's 4-byte record.
                        Output[i].Xover.High.Fc = BitConverter.ToUInt16(unitity.Reverse(value, offset, 2), 0);
                        offset += 2;
                        Output[i].Xover.High.Type = value[offset++];
                        Output[i].Xover.High.Enabled = value[offset++] != 0;
                    }

                    //0x20//low xover filter
                    for (int i = 0; i < Output.Count; i++)
                    {
                        Output[i].Xover.Low.Fc = BitConverter.ToUInt16(unitity.Reverse(value, offset, 2), 0);
                        offset += 2;
                        Output[i].Xover.Low.Type = value[offset++];
                        Output[i].Xover.Low.Enabled = value[offset++] != 0;
                    }

                    //0x28//inputeqs
                    for (int j = 0; j < UnuserCount; j++)//开始前5个是input
                    {
                        {
                            
                            // The same 12-byte EQ record as the getter: Q, Gain, Fc, Type,
                            // Enabled.
                            InputEQs[j].Q = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                            offset += 4;
                            InputEQs[j].Gain = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                            offset += 4;
                            InputEQs[j].Fc = BitConverter.ToUInt16(unitity.Reverse(value, offset, 2), 0);
                            offset += 2;
                            InputEQs[j].Type = value[offset++];
                            InputEQs[j].Enabled = value[offset++] != 0;
                        }
                    }
                }

                //preset eqs
                #region
                for (int j = UnuserCount; j < InputEQs.Count; j++)
                {
                    // Read in every layout. For Index > 1 the first preset EQ starts at offset 0.
                    InputEQs[j].Q = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                    offset += 4;
                    InputEQs[j].Gain = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                    offset += 4;
                    InputEQs[j].Fc = BitConverter.ToUInt16(unitity.Reverse(value, offset, 2), 0);
                    offset += 2;
                    InputEQs[j].Type = value[offset++];
                    InputEQs[j].Enabled = value[offset++] != 0;
                }
                #endregion

                //outputeq
                int outEQCount = 5;

                if (Index <= 1)
                {
                    for (int i = 0; i < Output.Count; i++)
                    {
                        for (int j = 0; j < outEQCount; j++)
                        {
                            // Only the first five EQs of each output are read back, matching the
                            // getter.
                            Output[i].EQs[j].Q = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                            offset += 4;
                            Output[i].EQs[j].Gain = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                            offset += 4;
                            Output[i].EQs[j].Fc = BitConverter.ToUInt16(unitity.Reverse(value, offset, 2), 0);
                            offset += 2;
                            Output[i].EQs[j].Type = value[offset++];
                            Output[i].EQs[j].Enabled = value[offset++] != 0;
                        }
                    }

                    //out delay
                    for (int i = 0; i < Output.Count; i++)
                    {
                        Output[i].Delay.Ms = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                        offset += 4;
                        // Reads the Enabled byte without advancing, then moves offset by 4 to step
                        // over it and the three zero bytes the getter writes.
                        Output[i].Delay.Enabled = value[offset] != 0;
                        offset += 4;
                    }

                    //out limiter
                    for (int i = 0; i < Output.Count; i++)
                    {
                        // Same order as the getter: Threshole, Ratio, Attack, Release, then
                        // Enabled plus three skipped bytes.
                        Output[i].Limiter.Threshole = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                        offset += 4;
                        Output[i].Limiter.Ratio = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                        offset += 4;
                        Output[i].Limiter.Attack = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                        offset += 4;
                        Output[i].Limiter.Release = BitConverter.ToSingle(unitity.Reverse(value, offset, 4), 0);
                        offset += 4;
                        Output[i].Limiter.EnabledValue = value[offset] != 0;
                        offset += 4;
                    }
                }
            }
        }
        //IData
        public void FromString(string line)
        {
            // The line splits on ';' into the parts ToString joins. Each part is handed to the
            // matching object, whose own FromString ignores it if it does not parse.
            string[] args = line.Split(';');
            int i = 0;
            // With two outputs of ten EQs each, ToString gives InGain, InDelay and 14 parts per
            // output: 2 + 28 = 30. A shorter line changes nothing at all.
            if (args.Length >= 30)
            {
                InGain.FromString(args[i++]);
                InDelay.FromString(args[i++]);
                // Per output the order is gain, limiter, High, Low, then each EQ, the same order
                // ToString writes.
                for (int j = 0; j < Output.Count; j++)
                {
                    Output[j].OutGain.FromString(args[i++]);
                    Output[j].Limiter.FromString(args[i++]);
                    Output[j].Xover.High.FromString(args[i++]);
                    Output[j].Xover.Low.FromString(args[i++]);
                    for (int k = 0; k < Output[j].EQs.Count; k++)
                    {
                        Output[j].EQs[k].FromString(args[i++]);
                    }
                }
                
            }
            
        }
        /// <summary>
        /// Covers only InGain, InDelay and the outputs. InGain2, InGain3, ModeGain, InputEQs and
        /// Option are not in the text form.
        /// </summary>
        public override string ToString()
        {
            List<String> args = new List<string>();
            args.Add(InGain.ToString());
            args.Add(InDelay.ToString());

            for (int j = 0; j < Output.Count; j++)
            {
                args.Add(Output[j].OutGain.ToString());
                args.Add(Output[j].Limiter.ToString());
                args.Add(Output[j].Xover.High.ToString());
                args.Add(Output[j].Xover.Low.ToString());
                for (int k = 0; k < Output[j].EQs.Count; k++)
                {
                    args.Add(Output[j].EQs[k].ToString());
                }
            }

            return String.Join(";", args.ToArray());
        }
        /// <summary>
        /// Lists each output's EQs with "Channel =" and "Filter =" label parts between them.
        /// Because of those labels the result is not a line FromString can read back.
        /// </summary>
        public string ModeString()
        {
            List<String> args = new List<string>();
            for (int j = 0; j < Output.Count; j++)
            {
                args.Add("Channel = "+j.ToString());
                for (int k = 0; k < Output[j].EQs.Count; k++)
                {
                    args.Add("Filter = " + k.ToString());
                    args.Add(Output[j].EQs[k].ToString());
                }
            }

            return String.Join(";", args.ToArray());
        }
        //IData end
    
        
    }
    /// <summary>
    /// One output channel with its own gain, limiter, crossover, delay and EQ list.
    /// </summary>
    class COutput:CBase
    {
        [JsonProperty("Gain")]
        public CGain OutGain;
        [JsonProperty("Limiter")]
        public CLimiter Limiter;
        [JsonProperty("Xover")]
        public CXover Xover;
        [JsonProperty("Delay")]
        public CDelay Delay;

        /// <summary>
        /// Chains to COutput(0) and then empties EQs. A default-constructed output therefore has
        /// channel 0 parts and no EQs until JSON or other code fills the list.
        /// </summary>
        public COutput()
            : this(0)
        {
            EQs = new List<CEq>();
        }
        [JsonProperty("EQs")]
        public List<CEq> EQs = new List<CEq>();
        /// <summary>
        /// channel 0/1
        /// </summary>
        /// <param name="channel"></param>
        public COutput(int channel) : base(false, channel, 0)
        {
            // index numbers the EQs of this output from 0.
            int index = 0;
            OutGain =new CGain(false, channel, 0, 10.0f, -60.0f, 0.0f);
            Limiter=new CLimiter(false, channel, 0);
            Xover=new CXover(false, channel);
            // The delay gets the channel number as its index as well.
            Delay=new CDelay(false, channel, channel);
            // Ten EQs with Fc from 100 to 15000. Bytes uses only the first five; CopyTo and the
            // text form use all of them.
            EQs = new List<CEq>()
            {
                new CEq(100, false, channel, index++),
                new CEq(200, false, channel, index++),
                new CEq(400, false, channel, index++),
                new CEq(500, false, channel, index++),
                new CEq(1000, false, channel, index++),
                new CEq(2000, false, channel, index++),
                new CEq(4000, false, channel, index++),
                new CEq(5000, false, channel, index++),
                new CEq(10000, false, channel, index++),
                new CEq(15000, false,  channel, index++)
            };
        }


    }
    /// <summary>
    /// Crossover made of a low and a high CHlpf.
    /// </summary>
    class CXover:CBase,IData
    {
        /// <summary>
        /// ListCHlpf holds the same two instances as Low and High, at positions 0 and 1. It is not
        /// saved to JSON.
        /// </summary>
        [JsonIgnore]
        public CHlpf[] ListCHlpf;
        [JsonProperty("Low")]
        public CHlpf Low;
        [JsonProperty("High")]
        public CHlpf High;

        public CXover() : this(false, 0)
        {
        }

        public CXover(bool input,int channel):base(input,channel,0)
        {
            // Low starts at Fc 22000 with index 0, and High starts at Fc 20 with index 1.
            Low = new CHlpf(22000, input, channel, 0);
            High = new CHlpf(20, input, channel, 1);
            ListCHlpf = new CHlpf[] { Low, High };
        }
        public void FromString(string line)
        {
            // The line needs exactly two ';' parts, Low then High, or nothing changes. CConf's
            // text form does not use this method; it calls High and Low directly, High first.
            string[] args = line.Split(';');
            int i = 0;
            if (args.Length == 2)
            {
                Low.FromString(args[i++]);
                High.FromString(args[i++]);
            }
            
        }
        public override string ToString()
        {
            // Low before High, the reverse of the order CConf uses for these filters.
            string[] args = { Low.ToString(), High.ToString() };
            return String.Join(";", args);
        }
    }
}
