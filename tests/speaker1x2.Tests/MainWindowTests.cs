/*
 * Drives FormMain end to end. Most tests open a Device, connect through Ui.Connected, and change
 * controls by setting the NumericUpDown, ComboBox or CheckBox found by private field name. They
 * then check both form.conf and the Write the program logged, through Device.WaitWrite. Other
 * tests run without a port to check layout, limits, error tips and file handling, or start
 * speaker1x2.exe under Mono directly. InPresetDialog reaches the preset dialog from a timer that
 * ticks while btPreset's click is still running.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using speaker1x2;
using Xunit;

public class MainWindowTests
{
    /// <summary>
    /// Value controls keep their box in nud_value. EQ rows and crossovers use nud_gain, nud_fc or
    /// nud_q, which callers pass by name.
    /// </summary>
    private static NumericUpDown Nud(object owner, string name = "nud_value")
    {
        return Ui.Field<NumericUpDown>(owner, name);
    }

    [Fact]
    public void Start_TheProgramOpensTheInputPageAndTwoOutputPages()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        File.Delete(Path.Combine(dir, "123.txt"));
        using (Process program = Process.Start(new ProcessStartInfo("mono", Path.Combine(dir, "speaker1x2.exe")) { UseShellExecute = false }))
        {
            // If the program is still running after four seconds and has written no 123.txt, the
            // start succeeded.
            Assert.False(program.WaitForExit(4000), "the program ended");
            program.Kill();
        }
        Assert.False(File.Exists(Path.Combine(dir, "123.txt")));

        CAllFrames closed;
        using (var form = new FormMain())
        {
            TabControl tabs = form.Controls.OfType<TabControl>().Single();
            Assert.Equal(new[] { "Input", "Output 1", "Output 2" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            // The input graph labels its nine EQ handles with these strings. An output graph
            // carries five PEQs and two crossover handles.
            Assert.Equal(new[] { "L", "M", "H", "C", "5", "1", "2", "3", "4" }, Ui.Field<string[]>(form.ucInputZS1.lbDrawMouse1, "_stringPEQs"));
            Assert.Equal(5, form.ucOutputZS2.lbDrawMouse1.PEQs.Length);
            Assert.Equal(2, form.ucOutputZS2.lbDrawMouse1.Xover.Length);
            closed = form.frames;
        }
        Ui.Until(() => false, 100);
        // After Dispose the form's frame queue must not send: even with RaiseSend forced back on,
        // the pushed Read stays queued and FramesCount stays 1.
        closed.RaiseSend = true;
        closed.Push(new CFrame("read", EFrameFun.Read, EDir.ToDevice, 0));
        Ui.Until(() => false, 300);
        Assert.Equal(1, closed.FramesCount);
    }

    [Fact]
    public void Connect_ReadsTheCurrentSlotAndDisconnects()
    {
        using (var device = new Device())
        using (FormMain form = Ui.Connected(device))
        {
            // Connecting first reads slot 0, and the program logs that request with a one-byte
            // payload.
            Assert.Contains(device.Log, l => l.StartsWith("took fun=Read dir=ToDevice slot=0 len=1"));
            Assert.Equal("Disconnect", form.btConnect.Text);
            // Disconnecting clears form.port and sets the button text back to "Connect".
            form.btConnect.PerformClick();
            Assert.Null(form.port);
            Assert.Equal("Connect", form.btConnect.Text);
        }
    }

    [Fact]
    public void Connect_APortThatCannotBeOpenedIsToldToTheUser()
    {
        // Mono has no WMI: listing the ports fails, and says so
        Assert.Null(COMInfo.GetCOMA());
        using (var form = new FormMain())
        {
            form.Show();
            // A path that is not a serial device cannot be opened. The form must stay unconnected
            // and show a tip naming the port.
            form.cbPort.Text = "/tmp/no-such-port";
            form.btConnect.PerformClick();
            Assert.Null(form.port);
            Assert.True(form.tip.Visible);
            Assert.Contains("/tmp/no-such-port", form.tip.Caption);
        }
    }

    [Fact]
    public void Connect_ADeviceThatDoesNotAnswerIsToldToTheUser()
    {
        // sleep 30 holds the pty open but never reads or replies, so the port opens and the first
        // Read gets no answer.
        using (var silent = new Device("sleep 30"))
        using (var form = new FormMain())
        {
            form.Show();
            form.cbPort.Text = silent.Port;
            form.btConnect.PerformClick();
            Assert.NotNull(form.port);
            // The missed answer must close the port again within eight seconds, show a tip and
            // reset the button.
            Assert.True(Ui.Until(() => form.port == null, 8000));
            Assert.True(form.tip.Visible);
            Assert.Contains("does not answer", form.tip.Caption);
            Assert.Equal("Connect", form.btConnect.Text);
        }
    }

    [Fact]
    public void Read_TheDeviceSettingsFillEveryControlAndGraphWithoutWritingBack()
    {
        // Builds slot-0 settings with chosen values on the input page and on the second output
        // (Output[1]), which are then stored in the program before the form connects.
        var stored = new CConf(0);
        stored.InputEQs[1].Gain = 4.5f;
        stored.InGain.Gain = -12;
        COutput o = stored.Output[1];
        o.EQs[2].Fc = 3000;
        o.EQs[2].Enabled = true;
        o.Xover.Low.Fc = 8000;
        o.Xover.Low.Type = 7;
        o.Xover.Low.Enabled = true;
        o.Xover.High.Fc = 90;
        o.Limiter.Threshole = -10;
        o.OutGain.Mute = true;
        o.OutGain.Pol_ = true;
        o.Delay.Ms = 2.5f;
        using (var device = new Device())
        {
            // A plain SerialPort sends a Write of slot 0, whose payload is byte 0 followed by
            // CConf.Bytes. The loop then reads until 10 reply bytes have come in, so the reply is
            // consumed before the port closes.
            using (var port = new SerialPort(device.Port) { ReadTimeout = 5000 })
            {
                port.Open();
                byte[] frame = new CFrame("", EFrameFun.Write, EDir.ToDevice, new byte[] { 0 }.Concat(stored.Bytes).ToArray()).ToSendFrame();
                port.Write(frame, 0, frame.Length);
                for (int n = 0; n < 10; ) n += port.Read(new byte[10], 0, 10 - n);
            }
            using (FormMain form = Ui.Connected(device))
            {
                // Each value must show both in its editing control and in the graph's handle data.
                Assert.Equal(4.5m, form.ucInputZS1.ListEQs[1].GainValue);
                Assert.Equal(4.5f, form.ucInputZS1.lbDrawMouse1.PEQs[1].Gain.Value);
                Assert.Equal(-12m, form.ucInputZS1.ucInputGain1.Value);
                UCOutputZS page = form.ucOutputZS2;
                Assert.Equal(3000m, page.ListEQs[2].FcValue);
                Assert.True(page.ListEQs[2].EnabledValue);
                Assert.Equal(3000u, page.lbDrawMouse1.PEQs[2].Fc.Value);
                Assert.Equal(7, page.uchLpf_low.TypeValue);
                Assert.Equal(8000m, page.uchLpf_low.FcValue);
                Assert.True(page.lbDrawMouse1.Xover[0].EnabledValue);
                Assert.Equal(90m, page.uchLpf_high.FcValue);
                Assert.Equal(90u, page.lbDrawMouse1.Xover[1].Fc.Value);
                Assert.Equal(-10m, page.ucLimiter1.ThresholeValue);
                Assert.True(page.ucInputGain1.MuteChecked);
                Assert.True(page.ucInputGain1.PolChecked);
                Assert.Equal(2.5m, page.ucDelay1.Value);
                // After a short pump, the only Write in the log must be the one this test sent:
                // filling the controls from a Read must send nothing back.
                Ui.Until(() => false, 300);
                Assert.Single(device.Log, l => l.StartsWith("took fun=Write"));
            }
        }
    }

    [Fact]
    public void InputPage_RowsGainAndDraggingAreWrittenToTheDevice()
    {
        using (var device = new Device())
        using (FormMain form = Ui.Connected(device))
        {
            UCInputZS input = form.ucInputZS1;
            // Setting a row's box updates form.conf at once, and the form then writes the whole
            // conf to slot 0, the current Index.
            Nud(input.ListEQs[7], "nud_gain").Value = 3;
            Assert.Equal(3f, form.conf.InputEQs[7].Gain);
            Nud(input.ucInputGain1).Value = -20;
            Assert.Equal(-20f, form.conf.InGain.Gain);
            device.WaitWrite(0, form.conf.Bytes);

            // A standalone row checks that choosing type 1 resets Q to 0.71 without raising
            // MyValueChanged.
            var row = new UCEQ();
            int raised = 0;
            row.MyValueChanged += (s, e) => raised++;
            row.TypeValue = 1;
            Assert.Equal(0.71m, row.QValue);
            Assert.Equal(0, raised);

            LBDrawMDS graph = input.lbDrawMouse1;
            // The handle is grabbed 7 px in from its rectangle's corner and dragged 200 px right
            // and 50 px up from there.
            Rectangle handle = Ui.Field<Rectangle[]>(graph, "_rectPEQs")[0];
            int x = handle.X + 7 + 200, y = handle.Y + 7 - 50;
            Ui.Drag(graph, handle.X + 7, handle.Y + 7, x, y);
            Rectangle moved = Ui.Field<Rectangle[]>(graph, "_rectPEQs")[0];
            // The moved handle must land within one pixel of the drop point. conf must take the
            // graph's new Fc and Gain, and dragging up raises Gain above 1.
            Assert.InRange(moved.X + 7 - x, -1, 1);
            Assert.InRange(moved.Y + 7 - y, -1, 1);
            Assert.Equal((int)graph.PEQs[0].Fc.Value, form.conf.InputEQs[0].Fc);
            Assert.Equal(graph.PEQs[0].Gain.Value, form.conf.InputEQs[0].Gain, 4);
            Assert.True(form.conf.InputEQs[0].Gain > 1);
            device.WaitWrite(0, form.conf.Bytes);
        }
    }

    [Fact]
    public void OutputPage_EachPartIsWrittenToTheDevice()
    {
        using (var device = new Device())
        using (FormMain form = Ui.Connected(device))
        {
            UCOutputZS page = form.ucOutputZS2;
            COutput o = form.conf.Output[1];
            // Each part of the second output is changed once. Below, the mute box is toggled
            // through its protected OnClick, which is the path a user click takes.
            Nud(page.ListEQs[1], "nud_fc").Value = 1234;
            Ui.Field<ComboBox>(page.uchLpf_low, "cb_type").SelectedIndex = 9;
            Nud(page.uchLpf_low, "nud_fc").Value = 5000;
            Ui.Field<CheckBox>(page.uchLpf_high, "cb_enabled").Checked = true;
            Nud(page.ucLimiter1.ucLim_Attack).Value = 50;
            Ui.Field<CheckBox>(page.ucLimiter1, "cb_enabled").Checked = true;
            Nud(page.ucInputGain1).Value = -6;
            CheckBox mute = Ui.Field<CheckBox>(page.ucInputGain1, "chbMute");
            typeof(CheckBox).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mute, new object[] { EventArgs.Empty });
            Nud(page.ucDelay1).Value = 3;

            Assert.Equal(1234, o.EQs[1].Fc);
            Assert.Equal(9, o.Xover.Low.Type);
            Assert.Equal(5000, o.Xover.Low.Fc);
            Assert.True(o.Xover.High.Enabled);
            Assert.Equal(50f, o.Limiter.Attack);
            Assert.True(o.Limiter.EnabledValue);
            Assert.Equal(-6f, o.OutGain.Gain);
            Assert.True(o.OutGain.Mute);
            Assert.Equal(3f, o.Delay.Ms);
            // Setting only the delay value must also turn delay on.
            Assert.True(o.Delay.Enabled);
            // Edits to the second output must leave the first as a fresh CConf has it, once
            // "22000" in its text is read as "20".
            Assert.Equal(new CConf(0).Output[0].ToString(), form.conf.Output[0].ToString().Replace("22000", "20"));

            LBDrawMDS graph = page.lbDrawMouse1;
            Rectangle handle = Ui.Field<Rectangle[]>(graph, "_rectXover")[0];
            // Dragging the low crossover handle 100 px left from the 5000 set above lowers its Fc.
            // The graph, conf and the Fc box must agree on the new value.
            Ui.Drag(graph, handle.X + 7, handle.Y + 7, handle.X + 7 - 100, handle.Y + 7);
            Assert.Equal((int)graph.Xover[0].Fc.Value, o.Xover.Low.Fc);
            Assert.Equal(o.Xover.Low.Fc, (int)page.uchLpf_low.FcValue);
            Assert.InRange(o.Xover.Low.Fc, 1300, 4000);
            device.WaitWrite(0, form.conf.Bytes);
        }
    }

    [Fact]
    public void OutputPage_HiPassFcStaysBelowLoPassFcAndAGainMinStaysBelowItsMax()
    {
        // No port is opened here: these limits are kept by the form and its controls alone.
        using (var form = new FormMain())
        {
            UCOutputZS page = form.ucOutputZS1;
            Nud(page.uchLpf_low, "nud_fc").Value = 1000;
            // A High Fc of 5000 asked for above the Low Fc of 1000 is held at 1000 in conf.
            Nud(page.uchLpf_high, "nud_fc").Value = 5000;
            Assert.Equal(1000, form.conf.Output[0].Xover.High.Fc);

            Rectangle handle = Ui.Field<Rectangle[]>(page.lbDrawMouse1, "_rectXover")[1];
            // Dragging the High handle to the graph's right edge is held at the same 1000.
            Ui.Drag(page.lbDrawMouse1, handle.X + 7, handle.Y + 7, page.lbDrawMouse1.Width, handle.Y + 7);
            Assert.Equal(1000u, page.lbDrawMouse1.Xover[1].Fc.Value);
            Assert.Equal(1000, form.conf.Output[0].Xover.High.Fc);

            // Raising Min to 20 must also leave Max above it.
            page.ucInputGain1.Min = 20;
            Assert.Equal(20m, page.ucInputGain1.Min);
            Assert.True(page.ucInputGain1.Max > 20);
        }
    }

    [Fact]
    public void ChannelMode_LoadsThatSlotAndEditsGoToIt()
    {
        using (var device = new Device())
        using (FormMain form = Ui.Connected(device))
        {
            // Menu item "c" switches to slot 2. The form must read that slot, whose logged reply
            // of 49 bytes equals the slot byte plus the 48 bytes asserted below.
            Ui.Field<ToolStripMenuItem>(form.ucInputZS1, "cToolStripMenuItem").PerformClick();
            Assert.True(Ui.Until(() => device.Log.Any(l => l.StartsWith("sent fun=Read dir=ToPC slot=2 len=49")) && form.frames.Wait == EFrameFun.NULL));
            Assert.Equal(2, form.conf.Index);
            Nud(form.ucInputZS1.ListEQs[5], "nud_gain").Value = 2;
            // Slots at Index 2 and 3 carry only part of the settings, 48 bytes against the full
            // 324 checked in SettingsTests.
            Assert.Equal(48, form.conf.Bytes.Length);
            device.WaitWrite(2, form.conf.Bytes);
        }
    }

    [Fact]
    public void Preset_SavedSlotIsRecalledAndARenamedSlotTitlesTheModeMenu()
    {
        using (var device = new Device())
        using (FormMain form = Ui.Connected(device))
        {
            NumericUpDown gain = Nud(form.ucInputZS1.ListEQs[0], "nud_gain");
            gain.Value = 5;
            byte[] saved = form.conf.Bytes;
            InPresetDialog(form, grid =>
            {
                // Clicking column 2 of row 1 saves the current conf into slot 1, so the program
                // must take a Write of exactly those bytes.
                Click(grid, 2, 1);
                device.WaitWrite(1, saved);
            });
            // The gain is then changed and written to slot 0, so that recalling slot 1 later has
            // to bring back 5.
            gain.Value = -5;
            device.WaitWrite(0, form.conf.Bytes);

            InPresetDialog(form, grid =>
            {
                // Clicking column 3 recalls slot 1: the form reads it from the program and
                // switches conf to Index 1.
                Click(grid, 3, 1);
                Assert.True(Ui.Until(() => device.Log.Any(l => l.StartsWith("sent fun=Read dir=ToPC slot=1")) && form.frames.Wait == EFrameFun.NULL));
                grid.CurrentCell = grid.Rows[1].Cells[1];
                grid.BeginEdit(false);
                var backspace = new KeyPressEventArgs('\b');
                // A backspace key press sent to the name editor must not be marked Handled. After
                // that the row is renamed "22".
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.EditingControl, new object[] { backspace });
                Assert.False(backspace.Handled);
                grid.EndEdit();
                grid.Rows[1].Cells[1].Value = "22";
            });
            Assert.Equal(5m, gain.Value);
            Assert.Equal(5f, form.conf.InputEQs[0].Gain);
            Assert.Equal(1, form.conf.Index);
            // The name given to slot 1 becomes the text of menu item "b".
            Assert.Equal("22", Ui.Field<ToolStripMenuItem>(form.ucInputZS1, "bToolStripMenuItem").Text);
            form.ucInputZS1.SetModeTitle("A");
            // Titling the menu with a single name and then with the full presetNames must leave
            // item "d" available.
            form.ucInputZS1.SetModeTitle(form.presetNames);
            Assert.True(Ui.Field<ToolStripMenuItem>(form.ucInputZS1, "dToolStripMenuItem").Available);
        }
    }

    private static void InPresetDialog(FormMain form, Action<DataGridView> act)
    {
        // The timer ticks every 50 ms on the UI thread until a FormPreset is open. It then stops
        // itself, runs act on the dialog's dgvPreset grid, and closes the dialog. It is started
        // before the click, so it can act while PerformClick is still inside the dialog.
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                FormPreset preset = Application.OpenForms.OfType<FormPreset>().FirstOrDefault();
                if (preset == null) return;
                timer.Stop();
                act(Ui.Field<DataGridView>(preset, "dgvPreset"));
                preset.Close();
            };
            timer.Start();
            form.ucInputZS1.btPreset.PerformClick();
        }
    }

    private static void Click(DataGridView grid, int column, int row)
    {
        // Raises CellContentClick for that cell, the event a click on the cell's content would
        // raise.
        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
    }

    [Fact]
    public void File_SavedSettingsOpenAgainAndGoToTheDevice()
    {
        // The file is saved from a form with no port. A connected form then opens it and must both
        // show the values and write them to slot 0.
        string file = Path.GetTempFileName();
        using (var form = new FormMain())
        {
            Nud(form.ucOutputZS1.ucDelay1).Value = 4;
            Nud(form.ucInputZS1.ListEQs[8], "nud_q").Value = 2.5m;
            form.saveFile(file);
        }
        using (var device = new Device())
        using (FormMain form = Ui.Connected(device))
        {
            form.openFile(file);
            Assert.Equal(4m, form.ucOutputZS1.ucDelay1.Value);
            Assert.Equal(2.5m, form.ucInputZS1.ListEQs[8].QValue);
            Assert.Equal(2.5f, form.conf.InputEQs[8].Q);
            device.WaitWrite(0, form.conf.Bytes);
        }
    }

    [Fact]
    public void File_ThatIsNotSettingsIsToldToTheUser()
    {
        string file = Path.GetTempFileName();
        using (var form = new FormMain())
        {
            form.Show();
            CConf conf = form.conf;
            // Neither plain text nor well-formed JSON that holds only InGain may replace conf, and
            // each one must show the same tip.
            foreach (string text in new[] { "not json", "{\"InGain\":{\"Gain\":1}}" })
            {
                File.WriteAllText(file, text);
                form.openFile(file);
                Assert.Same(conf, form.conf);
                Assert.True(form.tip.Visible);
                Assert.Contains("Not a settings file", form.tip.Caption);
            }
        }
    }
}
