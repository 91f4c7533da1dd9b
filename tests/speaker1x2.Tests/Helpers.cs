/*
 * Shared test helpers. Device starts socat to link a fresh pty path to the stubs/bin/dsp1x2
 * program, or to another command, and collects that program's stderr lines as a log. Ui pumps
 * WinForms messages while polling, opens a FormMain connected to a Device, and reaches private
 * fields and mouse handlers by reflection. Tests create a Device first, pass it to Ui.Connected,
 * and match log lines such as "took fun=Write ..." to see what the program received. Parallel test
 * runs are switched off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using speaker1x2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The device stand-in (stubs/bin/dsp1x2, built by "stubs/start.sh build") on a pty of its own,
/// or, with a command, a pty whose other end never answers. Its stderr log is collected.
/// </summary>
sealed class Device : IDisposable
{
    /// <summary>
    /// A random eight-hex-digit suffix gives each Device its own pty link path.
    /// </summary>
    public readonly string Port = "/tmp/ttyTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
    private readonly Process _socat;
    /// <summary>
    /// socat's stderr fills this list on a background reader thread, so every access locks it, and
    /// Log hands out a snapshot copy.
    /// </summary>
    private readonly List<string> _log = new List<string>();

    public Device(string command = null)
    {
        string standIn = Path.Combine(Root, "stubs", "bin", "dsp1x2");
        // socat makes a raw pty without echo, links it at Port, and runs the command (by default
        // the stubs program) on its other end. The quotes keep a command with spaces as one SYSTEM
        // argument.
        _socat = new Process { StartInfo = new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " \"SYSTEM:" + (command ?? standIn) + "\"")
            { UseShellExecute = false, RedirectStandardError = true } };
        _socat.ErrorDataReceived += (s, e) => { lock (_log) if (e.Data != null) _log.Add(e.Data); };
        _socat.Start();
        _socat.BeginErrorReadLine();
        // The link file appears only once socat has set up the pty. The constructor fails the test
        // if that takes longer than Until's default six seconds.
        Assert.True(Ui.Until(() => File.Exists(Port)), "socat made no pty");
    }

    public static string Root
    {
        get
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }

    public string[] Log { get { lock (_log) return _log.ToArray(); } }

    /// <summary>Waits, pumping the UI, until the stand-in took a Write of exactly these bytes into the slot.</summary>
    public void WaitWrite(int slot, byte[] settings)
    {
        // The expected payload is the slot byte followed by the settings, in the hex text the log
        // prints: slot 2 with bytes {0x10} gives "02 10".
        string data = new byte[] { (byte)slot }.Concat(settings).ToArray().ToHexString();
        // Only the prefix and the data suffix are matched, so other fields on the line are
        // ignored. On failure the whole log is dumped.
        Assert.True(Ui.Until(() => Log.Any(l => l.StartsWith("took fun=Write") && l.EndsWith("data=" + data))),
            "no Write of slot " + slot + " with these bytes:\n" + string.Join("\n", Log));
    }

    public void Dispose()
    {
        // Killing socat closes the pty, and waiting for its exit ensures the process is gone
        // before the next test starts.
        _socat.Kill();
        _socat.WaitForExit();
    }
}

static class Ui
{
    /// <summary>
    /// Calls Application.DoEvents and then polls done about every 10 ms, so form handlers and
    /// timers keep running on this thread. Returns true as soon as done holds, and otherwise checks
    /// once more after ms. Passing () =&gt; false simply pumps messages for ms.
    /// </summary>
    public static bool Until(Func<bool> done, int ms = 6000)
    {
        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            if (done()) return true;
            Thread.Sleep(10);
        }
        return done();
    }

    public static FormMain Connected(Device device)
    {
        var form = new FormMain();
        form.Show();
        form.cbPort.Text = device.Port;
        form.btConnect.PerformClick();
        // Connected means the program logged sending a Read and frames.Wait is back at
        // EFrameFun.NULL.
        Assert.True(Until(() => device.Log.Any(l => l.StartsWith("sent fun=Read")) && form.frames.Wait == EFrameFun.NULL), "no Read answered");
        return form;
    }

    public static T Field<T>(object owner, string name)
    {
        // Climbs the type chain because GetField with these flags does not return private fields
        // declared on a base class.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(name);
    }

    /// <summary>Drags with the left button from one point to another, as the mouse does.</summary>
    public static void Drag(Control c, int x0, int y0, int x1, int y1)
    {
        // Calls the protected handlers directly, so no real window messages are needed: a press at
        // the start, one move to the end point, and a release there.
        Call(c, "OnMouseDown", x0, y0);
        Call(c, "OnMouseMove", x1, y1);
        Call(c, "OnMouseUp", x1, y1);
    }

    private static void Call(Control c, string method, int x, int y)
    {
        c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
    }
}
