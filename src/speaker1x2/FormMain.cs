/*
 * Keeps one CConf as the model behind the input page and the two output pages and syncs it with a
 * device over a serial port. Control events go through edit, which copies the control into conf
 * and writes the whole configuration for the current slot; showConf copies conf back into the
 * controls with filling set so those writes are suppressed. timerRead feeds received bytes to
 * frames, which raises ReveFrame for answers and SendFrame for frames to transmit; a read answer
 * replaces conf and refreshes the pages, and a null frame to send closes the port as unanswered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace speaker1x2
{
    /// <summary>
    /// 主窗口：输入页和两个输出页，经串口读写设备的设置
    /// </summary>
    partial class FormMain : Form
    {
        /// <summary>
        /// Current settings; Index is the slot that edits are written to.
        /// </summary>
        internal CConf conf = new CConf(0);
        internal CAllFrames frames = new CAllFrames();
        internal SerialPort port;
        internal FTip tip = new FTip();
        internal string[] presetNames = { "A", "B", "C", "D" };
        private List<UCOutputZS> outputs;
        /// <summary>
        /// True while showConf is writing into the controls, whose change events would otherwise be
        /// sent back to the device.
        /// </summary>
        private bool filling;

        public FormMain()
        {
            InitializeComponent();
            init();
        }

        private void init()
        {
            string com = null;
            // A null list from GetCOM is treated as no ports.
            foreach (string s in COMInfo.GetCOM() ?? new string[0])
            {
                if (COMInfo.GetComName(s, ref com)) cbPort.Items.Add(com);
            }

            UCInputZS input = ucInputZS1;
            // Band markers are keyed by frequency in a SortedList, so two bands at the same Fc
            // make Add throw.
            input.lbDrawMouse1.InitPEQs(points(input.ListEQs, conf.InputEQs));
            input.lbDrawMouse1.reArray();
            // The sender row's position in ListEQs picks the CEq at the same position.
            input.OnPEQ += edit(s => eqFrom((UCHEQ)s, conf.InputEQs[input.ListEQs.IndexOf((UCHEQ)s)]));
            input.ucInputGain1.MyValueChanged += edit(s => gainFrom(input.ucInputGain1, conf.InGain));
            // Changing the mode loads that slot from the device rather than writing to it.
            input.OnMode += (s, e) => readSlot(input.ModeIndex);
            input.btPreset.Visible = true;
            input.btPreset.Click += btPreset_Click;

            outputs = new List<UCOutputZS> { ucOutputZS1, ucOutputZS2 };
            for (int k = 0; k < outputs.Count; k++)
            {
                // A copy per pass: the lambdas below capture ch, and capturing k would leave every
                // handler seeing the final value of k, which is past the last page.
                int ch = k;
                UCOutputZS page = outputs[ch];
                page.lbDrawMouse1.InitPEQs(points(page.ListEQs, conf.Output[ch].EQs));
                page.lbDrawMouse1.InitXover(new string[] { "L", "H" });
                page.lbDrawMouse1.reArray();
                page.OnPEQ += edit(s => eqFrom((UCHEQ)s, conf.Output[ch].EQs[page.ListEQs.IndexOf((UCHEQ)s)]));
                page.OnXover += edit(s =>
                {
                    UCHLpf uc = (UCHLpf)s;
                    // Row 0 edits the Low filter, any other row the High one.
                    CHlpf hlpf = page.ListHLpf.IndexOf(uc) == 0 ? conf.Output[ch].Xover.Low : conf.Output[ch].Xover.High;
                    hlpf.Type = uc.TypeValue;
                    hlpf.Fc = (int)uc.FcValue;
                    hlpf.Enabled = uc.EnabledValue;
                });
                page.OnDelay += edit(s =>
                {
                    conf.Output[ch].Delay.Ms = (float)page.ucDelay1.Value;
                    // Delay is enabled just when its time is positive.
                    conf.Output[ch].Delay.Enabled = conf.Output[ch].Delay.Ms > 0;
                });
                page.ucInputGain1.MyValueChanged += edit(s => gainFrom(page.ucInputGain1, conf.Output[ch].OutGain));
                page.ucLimiter1.MyValueChanged += edit(s =>
                {
                    CLimiter limiter = conf.Output[ch].Limiter;
                    limiter.Threshole = (float)page.ucLimiter1.ThresholeValue;
                    limiter.Attack = (float)page.ucLimiter1.AttackValue;
                    limiter.Release = (float)page.ucLimiter1.ReleaseValue;
                    limiter.Ratio = (float)page.ucLimiter1.RatioValue;
                    limiter.EnabledValue = page.ucLimiter1.EnabledValue;
                });
            }

            frames.SendFrame += frames_SendFrame;
            frames.ReveFrame += frames_ReveFrame;
            // Shows the default settings before any device is connected.
            showConf();
        }

        #region 界面 → 设置

        /// <summary>
        /// 界面改动：改设置并写入设备；填充界面时不写
        /// </summary>
        private EventHandler edit(Action<object> change)
        {
            return (s, e) =>
            {
                if (filling) return;
                change(s);
                // Every accepted edit sends the full configuration, not just the changed field, to
                // slot conf.Index.
                write("conf", conf.Index);
            };
        }
        private static SortedList<int, string> points(List<UCHEQ> rows, List<CEq> eqs)
        {
            SortedList<int, string> point = new SortedList<int, string>();
            for (int i = 0; i < rows.Count; i++) point.Add(eqs[i].Fc, rows[i].Title);
            return point;
        }
        private static void eqFrom(UCHEQ row, CEq eq)
        {
            eq.Type = row.TypeValue;
            eq.Gain = (float)row.GainValue;
            eq.Q = (float)row.QValue;
            eq.Fc = (int)row.FcValue;
            eq.Enabled = row.EnabledValue;
        }
        private static void gainFrom(UCInputGain uc, CGain gain)
        {
            gain.Gain = (float)uc.Value;
            gain.Mute = uc.MuteChecked;
            gain.Pol_ = uc.PolChecked;
        }
        #endregion

        #region 设置 → 界面

        private void showConf()
        {
            filling = true;
            showEQs(ucInputZS1.ListEQs, ucInputZS1.lbDrawMouse1, conf.InputEQs);
            showGain(ucInputZS1.ucInputGain1, conf.InGain);
            for (int k = 0; k < outputs.Count; k++)
            {
                COutput output = conf.Output[k];
                UCOutputZS page = outputs[k];
                showEQs(page.ListEQs, page.lbDrawMouse1, output.EQs);
                showGain(page.ucInputGain1, output.OutGain);
                page.ucDelay1.Value = (decimal)output.Delay.Ms;
                page.ucLimiter1.ThresholeValue = (decimal)output.Limiter.Threshole;
                page.ucLimiter1.AttackValue = (decimal)output.Limiter.Attack;
                page.ucLimiter1.ReleaseValue = (decimal)output.Limiter.Release;
                page.ucLimiter1.RatioValue = (decimal)output.Limiter.Ratio;
                page.ucLimiter1.EnabledValue = output.Limiter.EnabledValue;

                CHlpf[] xover = { output.Xover.Low, output.Xover.High };
                for (int i = 0; i < xover.Length; i++)
                {
                    // Both filters drop their bounds before either gets a value, so a new pair is
                    // not held to the previous pair's bounds; the bounds are set again below once
                    // both values are in.
                    page.ListHLpf[i].UnBound();
                    page.lbDrawMouse1.Xover[i].Fc.ResetBound();
                }
                for (int i = 0; i < xover.Length; i++)
                {
                    page.ListHLpf[i].TypeValue = xover[i].Type;
                    page.ListHLpf[i].FcValue = xover[i].Fc;
                    page.ListHLpf[i].EnabledValue = xover[i].Enabled;
                    CHLpfPoint point = page.lbDrawMouse1.Xover[i];
                    point.Type.Value = (byte)xover[i].Type;
                    point.Fc.Value = (uint)xover[i].Fc;
                    point.EnabledValue = xover[i].Enabled;
                }
                // High's upper bound becomes Low's Fc and Low's lower bound becomes High's Fc;
                // with Low at 1000 and High at 100 the pair frames a band from 100 Hz to 1 kHz.
                page.ListHLpf[1].FcUBound = page.ListHLpf[0].FcValue;
                page.ListHLpf[0].FcLBound = page.ListHLpf[1].FcValue;
                page.lbDrawMouse1.Xover[1].Fc.UBound = (uint)page.ListHLpf[0].FcValue;
                page.lbDrawMouse1.Xover[0].Fc.LBound = (uint)page.ListHLpf[1].FcValue;
                page.lbDrawMouse1.RefreshXover();
            }
            filling = false;
        }
        private static void showEQs(List<UCHEQ> rows, LBDrawMouse graph, List<CEq> eqs)
        {
            // Rows and graph points are matched by index, so eqs and graph.PEQs need at least
            // rows.Count entries.
            for (int i = 0; i < rows.Count; i++)
            {
                CEq eq = eqs[i];
                rows[i].TypeValue = eq.Type;
                rows[i].GainValue = (decimal)eq.Gain;
                rows[i].QValue = (decimal)eq.Q;
                rows[i].FcValue = eq.Fc;
                rows[i].EnabledValue = eq.Enabled;
                CEQPoint point = graph.PEQs[i];
                point.Type.Value = (byte)eq.Type;
                point.Gain.Value = eq.Gain;
                point.Q.Value = eq.Q;
                point.Fc.Value = (uint)eq.Fc;
                point.Enabled = eq.Enabled;
            }
            graph.RefreshPEQ();
        }
        private static void showGain(UCInputGain uc, CGain gain)
        {
            uc.Value = (decimal)gain.Gain;
            uc.MuteChecked = gain.Mute;
            uc.PolChecked = gain.Pol_;
        }
        #endregion

        #region 设备

        private void btConnect_Click(object sender, EventArgs e)
        {
            if (port != null)
            {
                closePort();
                return;
            }
            try
            {
                // 115200 baud, 8 data bits, no parity, one stop bit.
                port = new SerialPort(cbPort.Text, 115200, Parity.None, 8, StopBits.One);
                port.Open();
            }
            catch (Exception ex)
            {
                // Reset so the next click tries to open again rather than close.
                port = null;
                showTip("串口打不开 Can't open port " + cbPort.Text + ": " + ex.Message);
                return;
            }
            btConnect.Text = "Disconnect";
            // Polling and sending are enabled first, then the current slot is requested so the
            // pages show what the device holds.
            timerRead.Start();
            frames.RaiseSend = true;
            readSlot(conf.Index);
        }
        private void closePort()
        {
            timerRead.Stop();
            frames.RaiseSend = false;
            port.Close();
            port = null;
            btConnect.Text = "Connect";
        }
        private void timerRead_Tick(object sender, EventArgs e)
        {
            pbSend.Value = frames.Persent;
            // Reads only what is buffered; Take(count) trims the buffer if Read returns fewer
            // bytes than were reported.
            if (port.BytesToRead > 0)
            {
                byte[] buffer = new byte[port.BytesToRead];
                int count = port.Read(buffer, 0, buffer.Length);
                frames.GotData(buffer.Take(count).ToArray());
            }
        }
        private void frames_SendFrame(object sender, EventArgs e)
        {
            // Runs sendFrame on the form's thread through its message queue, whichever thread
            // raised the event.
            BeginInvoke((Action)(() => sendFrame(sender as CFrame)));
        }
        private void sendFrame(CFrame frame)
        {
            // The port may have been closed after the send was queued.
            if (port == null) return;
            // A null frame here means the device gave no answer.
            if (frame == null)
            {
                closePort();
                showTip("设备没有应答 The device does not answer");
                return;
            }
            byte[] bytes = frame.ToSendFrame();
            port.Write(bytes, 0, bytes.Length);
        }
        private void frames_ReveFrame(object sender, EventArgs e)
        {
            CFrame frame = (CFrame)sender;
            if (frame.Fun != EFrameFun.Read || frame.Data.Count == 0) return;
            // Answer layout: the first byte is the slot and the rest is the packed configuration,
            // the same layout write sends.
            conf.Index = frame.Data[0];
            conf.Bytes = frame.Data.Skip(1).ToArray();
            showConf();
        }
        private void push(CFrame frame)
        {
            frames.Push(frame);
            // Progress restarts at zero for each queued frame.
            frames.Persent = 0;
        }
        /// <summary>
        /// 读存档 slot（通道模式 A~D）
        /// </summary>
        private void readSlot(int slot)
        {
            // Index is set before the answer arrives, so edits made meanwhile already go to the
            // new slot.
            conf.Index = slot;
            push(new CFrame("read", EFrameFun.Read, EDir.ToDevice, (byte)slot));
        }
        /// <summary>
        /// 把当前设置写入存档 slot
        /// </summary>
        private void write(string key, int slot)
        {
            int index = conf.Index;
            // Index is switched to slot only while conf.Bytes is built, then restored, so saving a
            // preset to another slot leaves later edits going to the current one.
            conf.Index = slot;
            push(new CFrame(key, EFrameFun.Write, EDir.ToDevice, new byte[] { (byte)slot }.Concat(conf.Bytes).ToArray()));
            conf.Index = index;
        }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Unhooked first so no send is queued onto the form while it closes.
            frames.SendFrame -= frames_SendFrame;
            if (port != null) closePort();
            base.OnFormClosed(e);
        }
        #endregion

        #region 存档、文件、提示

        private void btPreset_Click(object sender, EventArgs e)
        {
            using (FormPreset preset = new FormPreset())
            {
                preset.InitName(presetNames);
                // Save writes the current settings into the chosen slot under the key "save";
                // recall loads that slot from the device.
                preset.OnSave += (slot, name) => write("save", slot);
                preset.OnRecall += (slot, name) => readSlot(slot);
                preset.ShowDialog(this);
                // Names are copied back after the dialog closes, however it was closed.
                presetNames = preset.Names;
                ucInputZS1.SetModeTitle(presetNames);
            }
        }
        private void btOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Settings (*.json)|*.json|All files|*.*" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) openFile(dialog.FileName);
            }
        }
        private void btSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Settings (*.json)|*.json" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) saveFile(dialog.FileName);
            }
        }
        internal void saveFile(string file)
        {
            File.WriteAllText(file, conf.ToJson());
        }
        internal void openFile(string file)
        {
            CConf c;
            try
            {
                c = File.ReadAllText(file).ToObject<CConf>();
                // A file is accepted only if its band and output counts match the current
                // settings, with every output checked against the first output's band count; any
                // read, parse or count failure shows the same tip.
                if (c.InputEQs.Count != conf.InputEQs.Count || c.Output.Count != conf.Output.Count
                    || c.Output.Exists(o => o.EQs.Count != conf.Output[0].EQs.Count))
                    throw new InvalidDataException();
            }
            catch (Exception)
            {
                showTip("不是设置文件 Not a settings file: " + file);
                return;
            }
            // The loaded settings keep the current slot, are shown, and are then written to that
            // slot on the device.
            c.Index = conf.Index;
            conf = c;
            showConf();
            write("conf", conf.Index);
        }
        private void showTip(string text)
        {
            LocalLoger.Logs.Info("提示：", text);
            tip.Caption = text;
            tip.StartPosition = FormStartPosition.Manual;
            // Centered over the main form.
            tip.Location = new Point(Left + (Width - tip.Width) / 2, Top + (Height - tip.Height) / 2);
            tip.Show();
            // Restarting the timer gives each tip the full 3 seconds from its latest call, even if
            // a tip is already showing.
            timerTip.Stop();
            timerTip.Start();
        }
        private void timerTip_Tick(object sender, EventArgs e)
        {
            timerTip.Stop();
            tip.Hide();
        }
        #endregion
    }
}
