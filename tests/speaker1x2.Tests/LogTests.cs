/*
 * Checks two logging paths. LocalLoger.Logs must append whole lines to Logs.FileName from
 * concurrent callers. speaker1x2.exe must write an error raised during start to 123.txt in its own
 * directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using LocalLoger;
using Xunit;

public class LogTests
{
    [Fact]
    public void Logs_AppendTimeStampedLinesFromManyThreads()
    {
        string mark = Guid.NewGuid().ToString();
        // Twenty parallel Info calls plus one Error must give 21 lines with the mark. The Error
        // line comes last, with a millisecond time stamp and the [ERROR] level.
        Parallel.For(0, 20, i => Logs.Info(mark, i.ToString()));
        Logs.Error(mark, "bad");

        string[] lines = File.ReadAllLines(Logs.FileName).Where(l => l.Contains(mark)).ToArray();
        Assert.Equal(21, lines.Length);
        Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} \[ERROR\] " + mark + " bad$", lines.Last());
    }

    [Fact]
    public void Program_WritesAnUnexpectedStartErrorTo123Txt()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory, file = Path.Combine(dir, "123.txt");
        File.Delete(file);
        var start = new ProcessStartInfo("mono", Path.Combine(dir, "speaker1x2.exe")) { UseShellExecute = false, RedirectStandardError = true };
        // Without DISPLAY, Mono's WinForms driver cannot start, so the program fails at start-up
        // and must record that XplatUI error.
        start.EnvironmentVariables.Remove("DISPLAY");
        using (Process program = Process.Start(start))
        {
            // stderr is read to its end before waiting, so a full pipe cannot stall the child
            // process.
            program.StandardError.ReadToEnd();
            Assert.True(program.WaitForExit(30000));
        }
        Assert.Contains("XplatUI", File.ReadAllText(file));
    }
}
