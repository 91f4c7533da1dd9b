/*
 * Queues outgoing frames and parses incoming bytes for a link where each frame waits for a reply.
 * Callers Push frames, and a thread-pool worker started by the constructor pops them one at a time
 * and raises SendFrame for each. When a frame has a timeout, the worker holds further sends until
 * gotFrame sees any valid reply and clears Wait; it resends or gives up when the deadline passes.
 * GotData collects raw bytes, cuts out frames whose checksum matches and raises ReveFrame with
 * each one. The worker and the callers share Wait, RaiseSend and the queue, and Push, Pop and
 * Clear lock the queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace speaker1x2
{
    class CAllFrames : IDisposable
    {
        public event EventHandler SendFrame;
        public event EventHandler ReveFrame;


        /// <summary>
        /// Reports queue progress against the count captured by the last assignment, since the
        /// setter ignores its value and snapshots FramesCount. For example, a snapshot of 10 with 4
        /// still queued gives (10-4)*100/10 = 60; with no snapshot, or a snapshot of 0, it reports
        /// 100.
        /// </summary>
        public int Persent
        {
            get
            {
                if (_totalFrames <= 0) return 100;
                return (int)(((_totalFrames - FramesCount) * 100f) / _totalFrames);
            }
            set
            {
                _totalFrames = FramesCount;
            }
        }

        public void GotData(byte[] buffer)
        {
            LocalLoger.Logs.Info("收到数据： ", unitity.ToHexString(buffer));
            _revData.AddRange(buffer);
            int count;
            // Repeats while a pass shrinks the buffer, so every frame that arrives in one buffer
            // is taken out; a pass that only waits for more bytes ends the loop.
            do
            {
                count = _revData.Count;
                gotFrame();
            } while (_revData.Count < count);
        }
        private void gotFrame()
        {
            // Drops bytes until the buffer starts with the two HeadByte values, but only while
            // more than 8 bytes remain, because a complete frame needs at least 9.
            while (_revData.Count > 8)
            {
                if (_revData[0] == CFrame.HeadByte[0] && _revData[1] == CFrame.HeadByte[1])
                {
                    break;
                }
                _revData.RemoveAt(0);
            }
            if(_revData.Count<9)
            {
                LocalLoger.Logs.Info("等待完整数据[9]： ", unitity.ToHexString(_revData.ToArray()));
                return;
            }
            int begin = 6;
            // Layout: head at 0-1, checksum at 2-3, then a length at 4-5 that counts the bytes
            // from 6 on (function 2, direction 1, data), so the frame ends at 6 + length.
            ushort dLen = BitConverter.ToUInt16(_revData.ToArray(), 4);
            int end = begin + dLen;
            if (_revData.Count < end)
            {
                LocalLoger.Logs.Info("等待完整数据n：[" + end + "] ", unitity.ToHexString(_revData.ToArray()));
                return;
            }
            LocalLoger.Logs.Info("完整数据n：", unitity.ToHexString(_revData.ToArray()));
            byte[] tmp = new byte[end];
            _revData.CopyTo(0, tmp, 0, tmp.Length);


            // The frame is removed before the checksum test, so a frame that fails it is dropped
            // and the next pass looks at what follows.
            _revData.RemoveRange(0, end);

            ushort h2 = BitConverter.ToUInt16(tmp, 2);
            ulong sum = 0;
            // Sums the two length bytes and the length-counted body, the same bytes
            // CFrame.ToSendFrame adds up, and compares the sum modulo 65536.
            for (int i = 0; i < dLen + 2; i++)
            {
                sum += tmp[4 + i];
            }
            if(sum%65536!=h2)
            {
                LocalLoger.Logs.Info("校验码不正确：", "帧中值为："+h2.ToString()+
                    "    求和为："+ sum.ToString());
                return;
            }


            List<byte> bs = new List<byte>(tmp);
            bs.RemoveRange(0, 2);
            bs.RemoveRange(0, 2);
            bs.RemoveRange(0, 2);
            EFrameFun fun = (EFrameFun)BitConverter.ToUInt16(bs.ToArray(), 0);
            bs.RemoveRange(0, 2);
            EDir dir = (EDir)bs[0];
            bs.RemoveRange(0, 1);
            byte[] data = bs.ToArray();

            CFrame frame = new CFrame(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), fun, dir, data);
            if (ReveFrame != null) ReveFrame(frame, null);
            // Any valid frame clears Wait, whatever its function, and that lets giveFrame send the
            // next queued frame.
            Wait = EFrameFun.NULL;
            LocalLoger.Logs.Info("设置等待信号：", Wait.ToString());
        }


        /// <summary>
        /// Ignored while RaiseSend is false, which is both its initial value and what a timeout
        /// sets. A frame whose Key is already queued replaces the old one and moves to the end.
        /// </summary>
        public void Push(CFrame frame)
        {
            if (!RaiseSend)
            {
                LocalLoger.Logs.Info("RaiseSend=false，不能加入", Wait.ToString());
                return;
            }
            lock (_sendFrames)
            {
                _sendFrames.RemoveAll(x => x.Key == frame.Key);
                _sendFrames.Add(frame);
            }
        }
        private CFrame Pop()
        {
            lock (_sendFrames)
            {
                CFrame frame = null;
                if (FramesCount > 0)
                {
                    frame = _sendFrames[0];
                    _sendFrames.RemoveAt(0);
                }
                return frame;
            }
        }
        private void Clear()
        {
            lock (_sendFrames)
            {
                _sendFrames.Clear();
            }
        }
        /// <summary>
        /// Polls every 10 ms, and now holds the reply deadline. While Wait is set it idles until
        /// the deadline, then either gives up when no resends remain (SendFrame with null,
        /// RaiseSend off, queue cleared) or falls through and sends the same frame again. For
        /// example, ReSend 2 sends twice and then times out about three seconds after the second
        /// send with the default TimeOut. A frame with a TimeOut of 0 or less sets no Wait.
        /// </summary>
        private void giveFrame()
        {
            DateTime now = DateTime.Now;
            double timeout = TimeOut;

            while (_isRunning)
            {
                Thread.Sleep(10);

                if (Wait != EFrameFun.NULL && nowCFrame != null)
                {
                    if (now >= DateTime.Now) continue;
                    if (nowCFrame.ReSend <= 0)
                    {
                        LocalLoger.Logs.Info("确认帧超时：" + timeout, Wait.ToString());
                        if (SendFrame != null) SendFrame(null, null);
                        RaiseSend = false;
                        Wait = EFrameFun.NULL;
                        Clear();
                        continue;
                    }
                }
                else if (FramesCount == 0) continue;
                else nowCFrame = Pop();

                // A popped frame whose ReSend is already 0 or less is dropped without being sent.
                if (nowCFrame.ReSend-- > 0)
                {
                    timeout = nowCFrame.TimeOut;
                    if (timeout > 0)
                    {
                        now = DateTime.Now.AddMilliseconds(timeout);
                        Wait = nowCFrame.Fun;
                    }

                    if (SendFrame != null) SendFrame(nowCFrame, null);
                }
            }
        }
        public const double TimeOut = 3000.0;
        public EFrameFun Wait = EFrameFun.NULL;
        public int FramesCount { get { return _sendFrames.Count; } }
        private CFrame nowCFrame;
        private bool _isRunning;

        public bool RaiseSend;


        int _totalFrames = -1;

        List<CFrame> _sendFrames = new List<CFrame>();
        List<byte> _revData = new List<byte>();

        /// <summary>
        /// Dispose and the finalizer only clear _isRunning, and the worker stops on its next 10 ms
        /// tick.
        /// </summary>
        public CAllFrames()
        {
            _isRunning = true;
            ThreadPool.QueueUserWorkItem((x) => giveFrame(), "");
        }
        ~CAllFrames() { _isRunning = false; }
        public void Dispose() { _isRunning = false; }
    }
}
