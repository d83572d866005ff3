/*
 * Opening a port starts a background reader thread bound to that port instance. The thread runs
 * until the port field no longer points to it. Received bytes go into one list guarded by olock. A
 * reply-waiting sender is woken through received. SendCmd is serialized by cmdLock, and its
 * pending flag keeps pushed-frame handling off while a command owns the buffer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using Refractometer.Cmd;

namespace Refractometer.Utils
{
    /// <summary>
    /// 串口通讯. One command at a time: each frame of cmd.Send() is written and its reply awaited for
    /// cmd.Timeout ms, the frame is resent until cmd.RepeatCount tries are spent. Received bytes go
    /// into one buffer; while no command waits they are offered to PassiveCmd (frames the device pushes).
    /// </summary>
    public class SerialPortHelper
    {
        private SerialPort port;
        private readonly object olock = new object();
        private readonly List<byte> buffer = new List<byte>();
        private readonly SemaphoreSlim cmdLock = new SemaphoreSlim(1, 1);
        private readonly AutoResetEvent received = new AutoResetEvent(false);
        /// <summary>
        /// Volatile because the reader thread reads it without taking a lock.
        /// </summary>
        private volatile bool pending;

        /// <summary>
        /// (lock, receive buffer) for frames that arrive while no command waits
        /// </summary>
        public Action<object, List<byte>> PassiveCmd { get; set; }

        public Task<bool> Open(string portName, int baud)
        {
            return Task.Run(() =>
            {
                // Clearing the field first makes any earlier reader thread see a different port
                // and stop.
                Close();
                try
                {
                    // The 100 ms read timeout makes Read return regularly, so the loop can recheck
                    // whether its port is still current.
                    var sp = new SerialPort(portName, baud, Parity.None, 8, StopBits.One) { ReadTimeout = 100 };
                    sp.Open();
                    lock (olock)
                    {
                        buffer.Clear();
                    }
                    port = sp;
                    new Thread(() => ReadLoop(sp)) { IsBackground = true, Name = "SerialPortHelper " + portName }.Start();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            });
        }

        public void Close()
        {
            // The field is set to null before closing, so the reader loop stops at its next check.
            // Errors from closing are ignored.
            var sp = port;
            port = null;
            try
            {
                sp?.Close();
            }
            catch (Exception)
            {
            }
        }

        private void ReadLoop(SerialPort sp)
        {
            byte[] data = new byte[4096];
            while (port == sp)
            {
                int n;
                try
                {
                    n = sp.Read(data, 0, data.Length);
                }
                catch (TimeoutException)
                {
                    // A timeout only means no bytes arrived, so the loop goes back to check
                    // whether its port is still current.
                    continue;
                }
                catch (Exception)
                {
                    // Any other read error, such as the port having been closed, ends this thread.
                    break;
                }
                if (n <= 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                lock (olock)
                {
                    for (int i = 0; i < n; i++)
                    {
                        buffer.Add(data[i]);
                    }
                }
                // Signaled after the bytes are appended, so a woken sender finds them in the
                // buffer.
                received.Set();
                try
                {
                    // PassiveCmd receives the live list itself along with olock, so anything it
                    // removes is also gone for later readers.
                    if (!pending)
                    {
                        PassiveCmd?.Invoke(olock, buffer);
                    }
                }
                catch (Exception)
                {
                    // a failing handler of pushed frames must not end the reading
                }
            }
        }

        public async Task<(bool, T)> SendCmd<T>(BaseCmd<T> cmd)
        {
            // A second caller waits here until the running command finishes.
            await cmdLock.WaitAsync();
            pending = true;
            try
            {
                return await Task.Run(() =>
                {
                    T result = default(T);
                    // bytes left from earlier commands must not be taken as this command's reply
                    lock (olock)
                    {
                        buffer.Clear();
                    }
                    foreach (byte[] frame in cmd.Send())
                    {
                        bool ok = false;
                        // Example: with RepeatCount 3 and Timeout 500, each try writes the frame
                        // and waits up to 500 ms, so one frame can take about 1.5 s. With
                        // RepeatCount 0 the frame is never written and the command fails.
                        for (int i = 0; i < cmd.RepeatCount && !ok; i++)
                        {
                            port.Write(frame, 0, frame.Length);
                            var watch = Stopwatch.StartNew();
                            // The reply is checked before the first wait, so bytes that already
                            // arrived are used. Each wait covers only the time left, and never
                            // less than 1 ms.
                            while (!(ok = cmd.CheckAndHandle(olock, buffer, out result)) && watch.ElapsedMilliseconds < cmd.Timeout)
                            {
                                received.WaitOne((int)Math.Max(1, cmd.Timeout - watch.ElapsedMilliseconds));
                            }
                        }
                        // A frame that got no valid reply ends the whole command, and later frames
                        // are not sent.
                        if (!ok)
                        {
                            return (false, default(T));
                        }
                    }
                    // The result comes from the handler call on the last frame.
                    return (true, result);
                });
            }
            catch (Exception)
            {
                // Turns any exception, such as writing after Close has set the port to null, into
                // a failed result.
                return (false, default(T));
            }
            finally
            {
                // Runs even after an exception, so the lock is released and pushed-frame handling
                // comes back on.
                pending = false;
                cmdLock.Release();
            }
        }
    }
}
