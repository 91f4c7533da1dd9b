/*
 * Exercises the framing layer without a port. It covers CFrame's byte encoding, CAllFrames turning
 * received bytes into ReveFrame events, and the CAllFrames send queue. With RaiseSend set, that
 * queue raises SendFrame for one frame at a time and waits for a reply before sending the next.
 * When no reply comes in time, it raises SendFrame with a null sender and stops sending.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using speaker1x2;
using Xunit;

public class LinkTests
{
    [Fact]
    public void CFrame_EncodesHeadSumLengthFunDirAndData()
    {
        // The key "k" does not appear in the bytes, and the sum 0x0107 is written low byte first,
        // as 07 01.
        var frame = new CFrame("k", EFrameFun.Write, EDir.ToDevice, 1, 0xFF);
        // sum = 05 00 + 02 00 + 00 + 01 FF = 0x0107
        Assert.Equal(new byte[] { 0x5A, 0x5A, 0x07, 0x01, 0x05, 0x00, 0x02, 0x00, 0x00, 0x01, 0xFF }, frame.ToSendFrame());
    }

    [Fact]
    public void CAllFrames_ParsesSplitInputAfterGarbageAndDropsABadChecksum()
    {
        using var frames = new CAllFrames();
        var got = new List<CFrame>();
        frames.ReveFrame += (s, e) => got.Add((CFrame)s);
        byte[] good = new CFrame("", EFrameFun.Read, EDir.ToPC, 0, 1, 2).ToSendFrame();
        byte[] bad = (byte[])good.Clone();
        // Bumping byte 2, the low byte of the sum, breaks only the checksum and leaves the frame's
        // shape intact.
        bad[2]++;

        // The leading garbage and the bad frame must both be skipped. The good frame then arrives
        // split after five bytes, so the parser has to keep partial input between calls.
        frames.GotData(new byte[] { 1, 2, 3 }.Concat(bad).ToArray());
        frames.GotData(good.Take(5).ToArray());
        Assert.Empty(got);
        frames.GotData(good.Skip(5).ToArray());

        CFrame frame = Assert.Single(got);
        Assert.Equal(EFrameFun.Read, frame.Fun);
        Assert.Equal(EDir.ToPC, frame.Dir);
        Assert.Equal(new byte[] { 0, 1, 2 }, frame.Data);

        // Two frames in one chunk must give two events, bringing the total to three.
        frames.GotData(good.Concat(good).ToArray());
        Assert.Equal(3, got.Count);
    }

    [Fact]
    public void CAllFrames_SendsOneFrameAtATimeAndAQueuedFrameIsReplacedByItsKey()
    {
        using var frames = new CAllFrames { RaiseSend = true };
        var sent = new BlockingCollection<CFrame>();
        frames.SendFrame += (s, e) => sent.Add((CFrame)s);

        frames.Push(new CFrame("read", EFrameFun.Read, EDir.ToDevice, 0));
        Assert.True(sent.TryTake(out CFrame first, 2000));
        // While the Read awaits its reply, these two Writes share the key "conf", so only one
        // stays queued: the later one, with data 2.
        frames.Push(new CFrame("conf", EFrameFun.Write, EDir.ToDevice, 1));
        frames.Push(new CFrame("conf", EFrameFun.Write, EDir.ToDevice, 2));
        // Persent is set to 0 here and must stay 0 while the reply is pending.
        frames.Persent = 0;
        Assert.Equal(1, frames.FramesCount);
        Assert.Equal(0, frames.Persent);
        Assert.False(sent.TryTake(out _, 300), "sent before the reply came");

        // A reply frame from the device side releases the wait, so the queued Write goes out and
        // Persent reaches 100.
        frames.GotData(new CFrame("", EFrameFun.Read, EDir.ToPC, 0).ToSendFrame());
        Assert.True(sent.TryTake(out CFrame second, 2000));
        Assert.Equal(new byte[] { 2 }, second.Data);
        Assert.Equal(100, frames.Persent);
    }

    [Fact]
    public void CAllFrames_NoReplyInTimeSendsNullAndStopsSending()
    {
        using var frames = new CAllFrames { RaiseSend = true };
        var sent = new BlockingCollection<object>();
        frames.SendFrame += (s, e) => sent.Add(s ?? "timeout");

        // With a 200 ms TimeOut and no reply, SendFrame is raised with a null sender, which the
        // handler records as "timeout".
        frames.Push(new CFrame("read", EFrameFun.Read, EDir.ToDevice, 0) { TimeOut = 200 });
        Assert.True(sent.TryTake(out object frame, 2000));
        Assert.IsType<CFrame>(frame);
        Assert.True(sent.TryTake(out object timeout, 2000));
        Assert.Equal("timeout", timeout);
        // Once the timeout has happened RaiseSend turns false, and a frame pushed afterwards is
        // not kept.
        Assert.True(SpinWait.SpinUntil(() => !frames.RaiseSend, 1000));
        frames.Push(new CFrame("read", EFrameFun.Read, EDir.ToDevice, 0));
        Assert.Equal(0, frames.FramesCount);
    }
}
