/*
 * Wraps a serial connection to the refractometer. Each public read or write method builds one
 * command object and awaits SerialPortHelper.SendCmd<T>, whose tuple holds a success flag (Item1)
 * and a decoded value (Item2). Most methods return only Item2, so their callers never see Item1,
 * and only ReadChipSN checks IsConnected itself. Open opens the port, reads the device identity
 * into Info and raises ConnectChange, and Close raises it again when a live connection ends.
 * Buffers the port hands to the passive handler are checked as measurement replies and raised
 * through MeasurePara.
 */
using System;
using System.Threading.Tasks;
using Refractometer.Utils;
using Refractometer.Entities;
using Refractometer.Cmd;
using Refractometer.Structs;
using Refractometer.Enums;

namespace Refractometer.GlobalClass
{
    public class Refractometer_Class
    {
        /// <summary>
        /// The single port every command goes through, created once in the constructor and reused
        /// across Open and Close cycles.
        /// </summary>
        private readonly SerialPortHelper serialPort;

        /// <summary>
        /// Filled by Open from the identity reply and cleared when that reply fails.
        /// </summary>
        public DeviceInfo Info { get; set; }

        /// <summary>
        /// ConnectName, IsConnected and Baud can be set only inside this assembly, here by Open and
        /// Close.
        /// </summary>
        public string ConnectName { get; internal set; }

        public bool IsConnected { get; internal set; }

        public int Baud { get; internal set; }

        public event ConnectChangeEvent ConnectChange;

        /// <summary>
        /// Raised only from the passive handler set up in the constructor, never by the request
        /// methods.
        /// </summary>
        public event MeasureParaEvent MeasurePara;

        /// <summary>
        /// Called by Open after the identity read and by Close when a live connection ends.
        /// </summary>
        internal void OnConnectChange(string connectName, bool connected)
        {
            ConnectChange?.Invoke(connectName, connected);
        }

        public Refractometer_Class()
        {
            Info = Info ?? new DeviceInfo();
            serialPort = new SerialPortHelper();
            // One parser instance, built with measure type 0, is reused to check every buffer
            // given to PassiveCmd.
            var readMeasureCmd = new ReadMeasureMain(0);
            // Each buffer handed to PassiveCmd, together with its lock object, goes to
            // CheckAndHandle. Only buffers it accepts raise MeasurePara with the decoded value;
            // the rest are ignored here.
            serialPort.PassiveCmd = (olock, buf) =>
            {
                if (readMeasureCmd.CheckAndHandle(olock, buf, out var val))
                {
                    MeasurePara?.Invoke(val);
                }
            };
        }

        /// <summary>
        /// 读取420mm双波长标定参数 
        /// </summary>
        /// <returns></returns>
        public async Task<(bool, Struct420Calibration)> Read420Calibration()
        {
            var cmd = new Read420Calibration();
            // Returns the whole tuple, so callers see the success flag as well as the parameters.
            return await serialPort.SendCmd<Struct420Calibration>(cmd);
        }

        /// <summary>
        ///  设置420mm标定参数 
        /// </summary>
        /// <param name="struct"></param>
        /// <returns></returns>
        public async Task<bool> Send420Calibration(Struct420Calibration @struct)
        {
            var cmd = new Send420Calibration(@struct);
            // For these bool commands Item2 is the outcome and Item1 is discarded.
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }

        /// <summary>
        /// 标定测量 
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public async Task<bool> Send420Measure(uint key)
        {
            var cmd = new Send420Measure(key);
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }

        /// <summary>
        /// 清除标定参数 
        /// </summary>
        /// <returns></returns>
        public async Task<bool> Clear420Calibration()
        {
            var cmd = new Clear420Calibration();
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }


     
        /// <summary>
        /// 读取标准物质测试值
        /// </summary>
        /// <returns></returns>
        public async Task<(bool, StructStandardValue)> ReadStandardValues()
        {
            var cmd = new ReadStandardValue();
            return await serialPort.SendCmd<StructStandardValue>(cmd);
        }

        /// <summary>
        /// 设置标准物质测试值
        /// </summary>
        /// <param name="struct"></param>
        /// <returns></returns>
        public async Task<bool> SendStandardValue(StructStandardValue @struct)
        {
            var cmd = new SendStandardValue(@struct);
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }

        /// <summary>
        ///  清除标准物质测试值 
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ClearStandardValues()
        {
            var cmd = new ClearStandardValue();
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }



        /// <summary>
        /// 从仪器上读取定标参数
        /// </summary>
        /// <returns></returns>
        public async Task<CAL_PARA> ReadDownLoadToInstrument(int wuzhitypes)
        {
            var cmd = new ReadDownLoadToInstrument(wuzhitypes);
            // Only the decoded CAL_PARA is returned, and the success flag is dropped.
            return (await serialPort.SendCmd<CAL_PARA>(cmd)).Item2;
        }

        /// <summary>
        /// 向仪器发送定标参数
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SendDownLoadToInstrument(CAL_PARA cAL_PARA)
        {
            // Sends the whole CAL_PARA, for example one built by
            // RefractometerHelper.ReadCAL_PARAFromExcel, and returns the device's bool outcome.
            var cmd = new SendDownLoadToInstrument(cAL_PARA);
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }


        /// <summary>
        /// 发送的是两个数
        /// </summary>
        /// <param name="eRROR_COMPENSATION"></param>
        /// <returns></returns>
        public async Task<bool> SendCorrected(ERROR_COMPENSATION eRROR_COMPENSATION)
        {
            var cmd = new SendCorrected(eRROR_COMPENSATION);
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }

        /// <summary>
        /// 读取的是两个数
        /// </summary>
        /// <returns></returns>
        public async Task<ERROR_COMPENSATION> ReadCorrected()
        {
            var cmd = new ReadCorrected();
            return (await serialPort.SendCmd<ERROR_COMPENSATION>(cmd)).Item2;
        }





        /// <summary>
        /// 发送折光仪测量
        /// </summary>
        /// <returns></returns>
        public async Task<MeasurePara> SendMeasure()
        {
            var cmd = new ReadMeasure();
            return (await serialPort.SendCmd<MeasurePara>(cmd)).Item2;
        }


        /// <summary>
        /// 测量命令
        /// </summary>
        /// <param name="measureType"></param>
        /// <returns></returns>
        public async Task<(bool, MeasureParaMain)> SendMeasureMain(int measureType)
        {
            // Each call builds a new ReadMeasureMain for the requested type, separate from the
            // constructor's passive parser.
            var cmd = new ReadMeasureMain(measureType);
            return await serialPort.SendCmd<MeasureParaMain>(cmd);
        }
        /// <summary>
        /// 探头信息
        /// </summary>
        /// <returns></returns>
        public async Task<(bool, StructSensorInfo)> ReadSensorInfo()
        {
            var cmd = new ReadSensorInfo();
            return await serialPort.SendCmd<StructSensorInfo>(cmd);
        }

        /// <summary>
        /// 写探头信息
        /// </summary>
        /// <param name="sensorInfo"></param>
        /// <returns></returns>
        public async Task<bool> SendSensorInfo(StructSensorInfo sensorInfo)
        {
            var cmd = new SendSensorInfo(sensorInfo);
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }

        /// <summary>
        /// 读取仪器参数
        /// </summary>
        /// <returns></returns>
        public async Task<StructYiQiPara> ReadYiQiPara()
        {
            var cmd = new ReadYiQiPara();
            return (await serialPort.SendCmd<StructYiQiPara>(cmd)).Item2;
        }

        /// <summary>
        /// 向折光仪发送仪器参数
        /// </summary>
        /// <param name="yiqicanshu"></param>
        /// <returns></returns>
        public async Task<bool> SendYiQiPara(StructYiQiPara yiqicanshu)
        {
            var cmd = new SendYiQiPara(yiqicanshu);
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }
        /// <summary>
        /// 读自检结果
        /// </summary>
        /// <returns></returns>
        public async Task<StructSelfCalibration> ReadSelfCalibration()
        {
            var cmd = new ReadSelfCalibration();
            return (await serialPort.SendCmd<StructSelfCalibration>(cmd)).Item2;
        }

        /// <summary>
        /// 写入自检结果
        /// </summary>
        /// <param name="structSelfCalibration"></param>
        /// <returns></returns>
        public async Task<bool> SendSelfCalibration(StructSelfCalibration structSelfCalibration)
        {
            var cmd = new SendSelfCalibration(structSelfCalibration);
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }

        /// <summary>
        /// 折光仪校准命令
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SendYiQiJiaoZhun()
        {
            var cmd = new SendJiaoZhun();
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }
        /// <summary>
        /// 探头诊断
        /// </summary>
        /// <returns></returns>
        public async Task<string> SendProbeStatusDiagnosis()
        {
            var cmd = new SendProbeStatusDiagnosis();
            return (await serialPort.SendCmd<string>(cmd)).Item2;
        }
        /// <summary>
        /// 开始模拟主动
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SendStartActiveMeasurement()
        {
            var cmd = new SendStartActiveMeasurement();
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }
        /// <summary>
        /// 停止模拟主动
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SendStopActiveMeasurement()
        {
            var cmd = new SendStopActiveMeasurement();
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }
        /// <summary>
        /// 读物质名称
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public async Task<(int, string)> ReadMaterialName(byte type)
        {
            var cmd = new ReadMaterialName(type);
            // Item2 is itself an (int, string) pair and is returned whole.
            return (await serialPort.SendCmd<(int, string)>(cmd)).Item2;
        }
        /// <summary>
        /// PixelNum and type are passed to the command, and the reply is returned as decoded short
        /// values.
        /// </summary>
        public async Task<short[]> ReadMeasuringData(int PixelNum, byte type)
        {
            var cmd = new ReadMeasuringData(PixelNum, type);
            return (await serialPort.SendCmd<short[]>(cmd)).Item2;
        }
        /// <summary>
        /// The reply for the given type is returned as decoded float values.
        /// </summary>
        public async Task<float[]> ReadNullCalibrationData(byte type)
        {
            var cmd = new ReadNullCalibrationData(type);
            return (await serialPort.SendCmd<float[]>(cmd)).Item2;
        }

        public async Task<bool> SendMeasureAndJiaoZhun(byte type)
        {
            var cmd = new SendMeasureAndJiaoZhun(type);
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }

        /// <summary>
        /// 开灯
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SendTurnOnLight()
        {
            var cmd = new SendTurnOnLight();
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }
        /// <summary>
        /// 关灯
        /// </summary>
        /// <returns></returns>
        public async Task<bool> SendTurnOffLight()
        {
            var cmd = new SendTurnOffLight();
            return (await serialPort.SendCmd<bool>(cmd)).Item2;
        }
        /// <summary>
        /// 芯片SN
        /// </summary>
        /// <returns></returns>
        public async Task<string> ReadChipSN()
        {
            // Returns null when not connected.
            if (!IsConnected) return null;
            var cmd = new ReadChipSN();
            var result = await serialPort.SendCmd<string>(cmd);
            // A failed exchange also gives null, so callers cannot tell it apart from a
            // disconnected device.
            if (result.Item1)
            {
                return result.Item2;
            }
            return null;
        }

        /// <summary>
        /// Returns the resulting connection state, and any exception while opening or reading the
        /// identity becomes false.
        /// </summary>
        public async Task<bool> Open(string connectName, int baud = 115200)
        {
            try
            {
                bool opened = false;
                // When already connected, the port is not reopened: opened stays false, the rest
                // is skipped, and the existing true state is returned.
                if (!IsConnected)
                {
                    opened = await serialPort.Open(connectName, baud);
                }
                if (opened)
                {
                    ConnectName = connectName;
                    // The identity read acts as a handshake: if it fails, the port is closed and
                    // the open attempt counts as failed.
                    var cmd = new ReadDeviceInfo();
                    var result = await serialPort.SendCmd<StructDeviceInfo>(cmd);
                    if (result.Item1)
                    {
                        Baud = baud;
                        // Text fields arrive as byte arrays and are turned into strings by
                        // CmdHelper.Bytes2String.
                        Info.DeviceCode = result.Item2.DeviceCode;
                        Info.DisplayModel = CmdHelper.Bytes2String(result.Item2.InstrumentModel);
                        Info.HardwareVersion = CmdHelper.Bytes2String(result.Item2.HardwareVersion);
                        Info.InternalCode = CmdHelper.Bytes2String(result.Item2.OriginalNum);
                        // Both flags become true when the device reports zero for them.
                        Info.IsNeutral = result.Item2.NeutralFlag == 0;
                        Info.IsPrototype = result.Item2.PrototypeFlag == 0;
                        Info.SerialNumber = CmdHelper.Bytes2String(result.Item2.InstrumentSerial);
                        Info.SoftwareVersion = CmdHelper.Bytes2String(result.Item2.SoftwareVersion);
                        Info.HardwareVersion = CmdHelper.Bytes2String(result.Item2.HardwareVersion);
                        // Set before ReadChipSN, which returns null while IsConnected is false.
                        IsConnected = true;
                        // A missing chip serial becomes an empty string, so a failed read does not
                        // make Open fail.
                        Info.InternalChipSerialNumber = await ReadChipSN() ?? "";
                    }
                    else
                    {
                        // The port is released and Info is reset, so identity from an earlier
                        // device does not remain.
                        serialPort.Close();
                        Info.DeviceCode = 0;
                        Info.DisplayModel = null;
                        Info.HardwareVersion = null;
                        Info.InternalCode = null;
                        Info.IsNeutral = false;
                        Info.IsPrototype = false;
                        Info.SerialNumber = string.Empty;
                        Info.SoftwareVersion = null;
                        Info.InternalChipSerialNumber = null;
                    }
                    // ConnectChange is raised after every attempt whose port opened, carrying
                    // success or failure.
                    IsConnected = result.Item1;
                    OnConnectChange(connectName, result.Item1);
                }
                // Also reached when the port failed to open; IsConnected then keeps its false
                // value and no event is raised.
                return IsConnected;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Close()
        {
            // The prior state is captured first, so ConnectChange fires only when an open
            // connection is actually closed, not on repeated Close calls.
            bool tmpConnected = IsConnected;
            // The port is closed every time, even when it is not marked connected.
            serialPort.Close();
            if (tmpConnected)
            {
                IsConnected = false;
                OnConnectChange(ConnectName, IsConnected);
            }
        }
    }
}
