using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace Tools
{
    /// <summary>
    /// 串口拔出监视. Watches the port list (SerialPort.GetPortNames, polled once a second; WMI is
    /// Windows-only) from construction on and raises SerialPortRemoved(portName) for each port that
    /// disappears, on the creating thread's synchronization context when it has one.
    /// </summary>
    public class SerialPortWmiHelper
    {
        private readonly SynchronizationContext context = SynchronizationContext.Current;
        private readonly Timer timer;
        private string[] ports = SerialPort.GetPortNames();

        public event EventHandler<string> SerialPortRemoved;

        public SerialPortWmiHelper()
        {
            timer = new Timer(_ => Poll(), null, 1000, 1000);
        }

        private void Poll()
        {
            string[] now = SerialPort.GetPortNames();
            string[] removed = ports.Except(now).ToArray();
            ports = now;
            foreach (string port in removed)
            {
                if (context != null)
                {
                    context.Post(_ => SerialPortRemoved?.Invoke(this, port), null);
                }
                else
                {
                    SerialPortRemoved?.Invoke(this, port);
                }
            }
        }
    }
}
