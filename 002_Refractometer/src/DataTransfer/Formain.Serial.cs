using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace DataTransfer
{
    /// <summary>How an instrument is attached; DeviceInfo takes its port name from the display name for Com.</summary>
    public enum em_DevType
    {
        Com,
    }

    /// <summary>
    /// The serial side of the main window: the instrument on a serial port, one request and one reply frame
    /// (AA 55 98 EA | len | payload | CRC | EA 98 55 AA) at a time.
    /// </summary>
    public partial class Formain
    {
        public DataTransfer.DeviceInfo m_CurDevice;
        SerialPort m_Port;
        const int ReplyTimeout = 3000;

        public string[] GetPortList()
        {
            string[] names = SerialPort.GetPortNames();
            Array.Sort(names);
            return names;
        }

        public bool OpenDevice(string portName)
        {
            CloseDevice();
            DeviceInfo dev = new DeviceInfo(portName, em_DevType.Com);
            // Outside Windows the port is a device path with no "COMn" in it; open it as named.
            if (portName.IndexOf("COM") < 0) dev.PortName = portName;
            try
            {
                m_Port = new SerialPort(dev.PortName, Constant.ComBaudList[dev.波特率], Parity.None, 8, StopBits.One);
                m_Port.Open();
                m_CurDevice = dev;

                byte[] buf = Protocol.Protocol.GetSendCommand(Protocol.Protocol.ProtocolType.参数查询, null);
                SendData(buf, buf.Length);
                object obj = null;
                if (Protocol.Protocol.CheckCommand(GetData(), ref obj) != Protocol.Protocol.ProtocolType.参数查询)
                {
                    CloseDevice();
                    return false;
                }
                dev.fromStruct((Protocol.DeviceInfo)obj);
                dev.isConnected = true;

                // Each filled slot's full scale (tables and limits); the device names only the slots in 参数查询.
                bool bAll = true;
                foreach (ScaleInfo si in dev.有效刻线)
                {
                    if (si.position < 0) continue;
                    bool b80 = dev.温度补偿温度范围模式 != 0;
                    buf = Protocol.Protocol.GetSendCommand(b80 ? Protocol.Protocol.ProtocolType.刻线读取温补80度 : Protocol.Protocol.ProtocolType.刻线读取, si.position);
                    SendData(buf, buf.Length);
                    obj = null;
                    Protocol.Protocol.ProtocolType t = Protocol.Protocol.CheckCommand(GetData(), ref obj);
                    if (t == Protocol.Protocol.ProtocolType.刻线读取) si.fromStruct((Protocol.ScaleInfo)obj);
                    else if (t == Protocol.Protocol.ProtocolType.刻线读取温补80度) si.fromStruct((Protocol.ScaleInfo_80)obj);
                    else bAll = false;
                    // The device keeps no catalogue id; a scale set (uc_Device_Scale) stores ids, so take it by name.
                    WebReference.ScaleInfo c = Array.Find(Constant.ScaleInfos, x => x.ScaleName == si.刻线名称 || x.ScaleName_zh == si.刻线名称);
                    if (c != null) si.scaleId = (uint)c.ID;
                }
                dev.isSynchroized = bAll;
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                CloseDevice();
                return false;
            }
        }

        public void CloseDevice()
        {
            if (m_CurDevice != null) m_CurDevice.isConnected = false;
            if (m_Port != null)
            {
                try { m_Port.Close(); } catch (Exception ex) { Console.WriteLine(ex.ToString()); }
                m_Port = null;
            }
        }

        public void SendData(byte[] buf, int len)
        {
            SerialPort port = m_Port;
            if (port == null || !port.IsOpen) return;
            // A reply that came after its request timed out must not be taken for the next one.
            port.DiscardInBuffer();
            // The rate follows the device's baud index once 参数设置 has changed it.
            if (m_CurDevice != null && port.BaudRate != Constant.ComBaudList[m_CurDevice.波特率]) port.BaudRate = Constant.ComBaudList[m_CurDevice.波特率];
            port.Write(buf, 0, len);
        }

        /// <summary>Waits for one whole frame; bytes before a frame header are dropped. Empty on timeout.</summary>
        public byte[] GetData()
        {
            List<byte> rx = new List<byte>();
            DateTime end = DateTime.Now.AddMilliseconds(ReplyTimeout);
            try
            {
                while (DateTime.Now < end)
                {
                    SerialPort port = m_Port;
                    if (port == null || !port.IsOpen) break;
                    int n = port.BytesToRead;
                    if (n == 0) { Thread.Sleep(5); continue; }
                    byte[] b = new byte[n];
                    n = port.Read(b, 0, n);
                    for (int i = 0; i < n; i++) rx.Add(b[i]);
                    while (rx.Count >= 4 && !(rx[0] == 0xAA && rx[1] == 0x55 && rx[2] == 0x98 && rx[3] == 0xEA)) rx.RemoveAt(0);
                    if (rx.Count >= 6)
                    {
                        int total = (rx[4] | rx[5] << 8) + 8;
                        if (rx.Count >= total) return rx.GetRange(0, total).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return new byte[0];
        }
    }
}
