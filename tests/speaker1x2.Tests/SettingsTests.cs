/*
 * Checks CConf and its parts as data. It covers the CConf.Bytes image for full and partial slots,
 * the ToString/FromString text form, COption's bounds and bytes, and the unitity helpers. Sample
 * gives every field that Bytes carries a value of its own, so a round trip that drops or swaps a
 * field shows up as a JSON or text difference.
 */
using System.Linq;
using speaker1x2;
using Xunit;

public class SettingsTests
{
    /// <summary>Every setting that CConf.Bytes carries, each with a value of its own.</summary>
    private static CConf Sample()
    {
        var conf = new CConf(0);
        int n = 0;
        // One counter runs over all input EQs and then the first five EQs of each output. For n =
        // 3 this gives Type 3, Gain -4.5, Q 2, Fc 211 and Enabled false.
        foreach (CEq eq in conf.InputEQs.Concat(conf.Output.SelectMany(o => o.EQs.Take(5))))
        {
            eq.Type = n % 4;
            eq.Gain = n - 7.5f;
            eq.Q = 0.5f + n / 2f;
            eq.Fc = 100 + 37 * n;
            eq.Enabled = n++ % 2 == 0;
        }
        conf.InGain.Gain = -12.5f;
        conf.InGain.Pol_ = true;
        foreach (COutput o in conf.Output)
        {
            // Values derived from o.Ch keep the two outputs distinct from each other.
            o.OutGain.Gain = -3 - o.Ch;
            o.OutGain.Mute = true;
            o.Xover.Low.Fc = 9000 + o.Ch;
            o.Xover.Low.Type = 7;
            o.Xover.Low.Enabled = true;
            o.Xover.High.Fc = 80;
            o.Xover.High.Type = 15;
            o.Delay.Ms = 1.5f + o.Ch;
            o.Delay.Enabled = true;
            o.Limiter.Threshole = -20;
            o.Limiter.Attack = 30;
            o.Limiter.Release = 400;
            o.Limiter.Ratio = 8;
            o.Limiter.EnabledValue = true;
        }
        return conf;
    }

    [Fact]
    public void CConf_BytesCarryAllSettingsForSlotsAAndBAndOnlyTheModeEQsForCAndD()
    {
        CConf sample = Sample();
        byte[] all = sample.Bytes;
        // At Index 0 the conf yields 324 bytes. Reading them into a conf at Index 1 must reproduce
        // the same JSON.
        Assert.Equal(324, all.Length);
        var read = new CConf(0) { Index = 1 };
        read.Bytes = all;
        Assert.Equal(sample.ToJson(), read.ToJson());

        // At Index 2 only 48 bytes go out. A conf at Index 3 that reads them takes input EQs from
        // index 5 onward, while EQ 0 and the limiter keep their defaults.
        sample.Index = 2;
        byte[] mode = sample.Bytes;
        Assert.Equal(48, mode.Length);
        var modeRead = new CConf(0) { Index = 3 };
        modeRead.Bytes = mode;
        Assert.Equal(sample.InputEQs.Skip(5).Select(x => x.ToString()), modeRead.InputEQs.Skip(5).Select(x => x.ToString()));
        Assert.Equal(new CConf(0).InputEQs[0].ToString(), modeRead.InputEQs[0].ToString());
        Assert.Equal(new CConf(0).Output[0].Limiter.ToString(), modeRead.Output[0].Limiter.ToString());

        var copy = new CConf(0);
        // CopyTo must carry InGain.Pol_ along with the rest.
        sample.CopyTo(copy);
        Assert.True(copy.InGain.Pol_);
    }

    [Fact]
    public void IData_ToStringReadsBackAndAMalformedLineChangesNothing()
    {
        CConf sample = Sample();
        var read = new CConf(0);
        // Text from ToString fed back to FromString must round-trip, both for a whole conf and for
        // a single CXover.
        read.FromString(sample.ToString());
        Assert.Equal(sample.ToString(), read.ToString());

        var xover = new CXover();
        xover.FromString(sample.Output[1].Xover.ToString());
        Assert.Equal(sample.Output[1].Xover.ToString(), xover.ToString());

        string before = read.ToString();
        // A line with too few parts, or with a value that does not parse, must change nothing, not
        // even the fields before the bad value.
        read.FromString("1;2;3");
        read.InputEQs[0].FromString("1,x,2,3,True");
        read.Output[0].OutGain.FromString("-3,True");
        read.Output[0].Delay.FromString("2,maybe");
        Assert.Equal(before, read.ToString());
        Assert.Equal(new CConf(0).InputEQs[0].ToString(), read.InputEQs[0].ToString());
    }

    [Fact]
    public void COption_BytesAndTextReadBackWithinItsBounds()
    {
        // The setter clamps out-of-range values: NoiseGate -100 is stored as -80.
        var option = new COption { NoiseGate = -100, Limiter = 3, MuteGain = 2, UnmuteGain = 5, NoiseGateEnable = true };
        Assert.Equal(-80, option.NoiseGate);
        // The 17-byte image and the text form must each read back to the same ToString.
        Assert.Equal(17, option.Bytes.Length);

        var fromBytes = new COption();
        fromBytes.Bytes = option.Bytes;
        Assert.Equal(option.ToString(), fromBytes.ToString());
        var fromText = new COption();
        fromText.FromString(option.ToString());
        Assert.Equal(option.ToString(), fromText.ToString());
    }

    [Fact]
    public void Unitity_ConvertsHexByteOrderDistancesAndBounds()
    {
        // ToHexString writes uppercase two-digit hex separated by spaces, and StringToHex parses
        // that form back.
        Assert.Equal("0A FF 00", new byte[] { 10, 255, 0 }.ToHexString());
        Assert.Equal(new byte[] { 10, 255, 0 }, "0A FF 00".StringToHex());
        // Reverse returns the bytes from index 1 onward in reverse order, while ReverseInPlace
        // reverses that tail inside the whole array.
        Assert.Equal(new byte[] { 3, 2 }, unitity.Reverse(new byte[] { 1, 2, 3 }, 1));
        Assert.Equal(new byte[] { 1, 3, 2 }, unitity.ReverseInPlace(new byte[] { 1, 2, 3 }, 1));
        // The distance converters must round-trip, and 254 cm must give the same delay as 100 in.
        Assert.Equal(100m, decimal.Round(unitity.MS2CM(unitity.CM2MS(100m)), 10));
        Assert.Equal(24m, unitity.FT2IN(unitity.IN2FT(24m)));
        Assert.Equal(unitity.CM2MS(254m), unitity.IN2MS(100m));
        Assert.Equal(100m, decimal.Round(unitity.MS2IN(unitity.CM2MS(254m)), 10));
        Assert.Equal(1.5, unitity.Clamp(3, 0, 1.5));
        Assert.Equal(0.0, unitity.Clamp(-3, 0, 1.5));
        // When the bounds cross, as in (3, 0, -1), Clamp returns the third argument.
        Assert.Equal(-1.0, unitity.Clamp(3, 0, -1));
        Assert.Equal("1.5", "1,5".douhao2dian());
    }
}
