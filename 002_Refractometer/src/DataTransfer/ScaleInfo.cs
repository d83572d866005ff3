/*
 * Holds one scale in managed form and converts it between the instrument's wire structs, the
 * DataClass model and the web service's WebReference type. The constructor fixes the table lengths
 * from 温度补偿温度范围模式, matching Protocol.ScaleInfo for 0 and Protocol.ScaleInfo_80 otherwise. Each
 * conversion copies only as many table entries as both sides hold. Formain.OpenDevice fills an
 * instance from the device with the matching fromStruct and then sets scaleId by looking up the
 * name in Constant.ScaleInfos. toStruct or toStruct_80 turns it back into a payload, and Clone
 * gives an independent copy with the same mode and slot.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace DataTransfer {
    public class ScaleInfo {
        /// <summary>
        /// Stays 0 until fromScaleInfoModel or OpenDevice's lookup by name sets it; the wire
        /// structs carry no such field, so the device never returns it.
        /// </summary>
        public UInt32 scaleId;
        /// <summary>
        /// Slot on the device; OpenDevice skips entries whose position is negative and sends the
        /// rest as the argument of the read command.
        /// </summary>
        public int position = 0;
        public byte 厂家刻线标识;
        public string 刻线名称;
        public string 刻线中文名称;

        public byte 刻线单位;
        public byte 刻线小数点;
        public byte 超限报警允许标志;
        public Int32 折射率上限;
        public Int32 折射率下限;
        public Int16 刻线值上限;
        public Int16 刻线值下限;
        public Int16[] 刻线表格;

        public byte 温补允许标志;
        /// <summary>
        /// Picks the table size in the constructor; Clone passes it on, so copies keep the same
        /// lengths.
        /// </summary>
        public int 温度补偿温度范围模式;
        /// <summary>
        /// Int16 here, but toStruct_80 narrows it to a byte: 300 goes out as 44 and -5 as 251.
        /// </summary>
        public Int16 温补温度起始点;
        public Int32[] 温补查表值;
        public Int16[] 温补表格;

        public ScaleInfo(int 温度补偿温度范围模式, int pt) {
            this.温度补偿温度范围模式 = 温度补偿温度范围模式;
            scaleId = 0;
            position = pt;
            刻线表格 = new Int16[64];
            温补查表值 = new Int32[3];
            温补温度起始点 = 0;
            // Mode 0 gets the 126-entry table; any other value, 1 for example, gets 243.
            if (温度补偿温度范围模式 == 0) {
                温补表格 = new Int16[126];
            } else {
                温补表格 = new Int16[243];
            }
        }
        /// <summary>
        /// Code page 936, the same one Protocol.ScaleInfo.Name16 encodes with, so names decode the
        /// way they were stored.
        /// </summary>
        System.Text.Encoding enc = Encoding.GetEncoding(936);
        public void fromStruct(Protocol.ScaleInfo si) {
            厂家刻线标识 = si.厂家刻线标识;
            int n1 = 0;
            // Counts bytes up to the first zero, reading no more than 16: "ABCD" followed by zeros
            // gives 4, and a full field gives 16. GBK never puts a zero byte inside a character,
            // so the first zero marks the end.
            while (si.刻线名称[n1] > 0) {
                n1++;
                if (n1 > 15) break;
            }
            刻线名称 = enc.GetString(si.刻线名称, 0, n1);
            n1 = 0;
            while (si.刻线中文名称[n1] > 0) {
                n1++;
                if (n1 > 15) break;
            }
            刻线中文名称 = enc.GetString(si.刻线中文名称, 0, n1);
            刻线单位 = si.刻线单位;
            刻线小数点 = si.刻线小数点;
            超限报警允许标志 = si.超限报警允许标志;
            折射率上限 = si.折射率上限;
            折射率下限 = si.折射率下限;
            刻线值上限 = si.刻线值上限;
            刻线值下限 = si.刻线值下限;
            // Both tables hold 64 entries, so the whole table is copied.
            Array.Copy(si.刻线表格, 刻线表格, 刻线表格.Length);
            温补允许标志 = si.温补允许标志;
            Array.Copy(si.温补查表值, 温补查表值, 温补查表值.Length);
            // Copies the shorter length: a mode-0 instance takes all 126 entries, while a
            // 243-entry instance takes only the first 126 and keeps the rest as they were.
            Array.Copy(si.温补表格, 温补表格, 温补表格.Length > si.温补表格.Length ? si.温补表格.Length : 温补表格.Length);
        }
        public void fromStruct(Protocol.ScaleInfo_80 si) {
            厂家刻线标识 = si.厂家刻线标识;
            int n1 = 0;
            while (si.刻线名称[n1] > 0) {
                n1++;
                if (n1 > 15) break;
            }
            刻线名称 = enc.GetString(si.刻线名称, 0, n1);
            n1 = 0;
            while (si.刻线中文名称[n1] > 0) {
                n1++;
                if (n1 > 15) break;
            }
            刻线中文名称 = enc.GetString(si.刻线中文名称, 0, n1);
            刻线单位 = si.刻线单位;
            刻线小数点 = si.刻线小数点;
            超限报警允许标志 = si.超限报警允许标志;
            折射率上限 = si.折射率上限;
            折射率下限 = si.折射率下限;
            刻线值上限 = si.刻线值上限;
            刻线值下限 = si.刻线值下限;
            Array.Copy(si.刻线表格, 刻线表格, 刻线表格.Length);
            温补允许标志 = si.温补允许标志;
            // Only the 80 struct carries the start point; the other fromStruct leaves 温补温度起始点
            // unchanged.
            温补温度起始点 = si.温补温度起始点;
            Array.Copy(si.温补查表值, 温补查表值, 温补查表值.Length);
            Array.Copy(si.温补表格, 温补表格, 温补表格.Length > si.温补表格.Length ? si.温补表格.Length : 温补表格.Length);
        }
        public Protocol.ScaleInfo toStruct() {
            // The struct constructor encodes both names with Name16, so a name longer than 16 GBK
            // bytes is cut at a character boundary on the way out.
            Protocol.ScaleInfo o = new Protocol.ScaleInfo(刻线名称, 刻线中文名称);
            o.厂家刻线标识 = 厂家刻线标识;
            o.刻线单位 = 刻线单位;
            o.刻线小数点 = 刻线小数点;
            o.超限报警允许标志 = 超限报警允许标志;
            o.折射率上限 = 折射率上限;
            o.折射率下限 = 折射率下限;
            o.刻线值上限 = 刻线值上限;
            o.刻线值下限 = 刻线值下限;
            Array.Copy(刻线表格, o.刻线表格, 刻线表格.Length);
            o.温补允许标志 = 温补允许标志;
            Array.Copy(温补查表值, o.温补查表值, 温补查表值.Length);
            // A 243-entry instance sends only its first 126 entries.
            Array.Copy(温补表格, o.温补表格, 温补表格.Length > o.温补表格.Length ? o.温补表格.Length : 温补表格.Length);
            return o;
        }

        public Protocol.ScaleInfo_80 toStruct_80() {
            Protocol.ScaleInfo_80 o = new Protocol.ScaleInfo_80(刻线名称, 刻线中文名称);
            o.厂家刻线标识 = 厂家刻线标识;
            o.刻线单位 = 刻线单位;
            o.刻线小数点 = 刻线小数点;
            o.超限报警允许标志 = 超限报警允许标志;
            o.折射率上限 = 折射率上限;
            o.折射率下限 = 折射率下限;
            o.刻线值上限 = 刻线值上限;
            o.刻线值下限 = 刻线值下限;
            Array.Copy(刻线表格, o.刻线表格, 刻线表格.Length);
            o.温补允许标志 = 温补允许标志;
            o.温补温度起始点 = (byte)温补温度起始点;
            Array.Copy(温补查表值, o.温补查表值, 温补查表值.Length);
            // From a 126-entry instance, the last 117 of the 243 entries stay zero.
            Array.Copy(温补表格, o.温补表格, 温补表格.Length > o.温补表格.Length ? o.温补表格.Length : 温补表格.Length);
            return o;
        }

        /// <summary>
        /// Casts narrow without range checks: a ScaleR of 40000 becomes -25536 as a short. Each
        /// table loop stops at the shorter of the array and the list, so with 10 RefractiveTable
        /// rows only 刻线表格[0..9] change and the rest keep their earlier values.
        /// </summary>
        public void fromScaleInfoModel(DataClass.Model.ScaleInfo si) {
            scaleId = (uint)si.ID;
            厂家刻线标识 = (byte)si.IsSystem;
            刻线名称 = si.ScaleName;
            刻线中文名称 = si.ScaleName_zh;
            刻线单位 = (byte)si.ScaleUnit;
            刻线小数点 = (byte)si.ScalePoint;
            超限报警允许标志 = (byte)si.IsOver;
            折射率上限 = (int)si.RefractiveIndexR;
            折射率下限 = (int)si.RefractiveIndexL;
            刻线值上限 = (short)si.ScaleR;
            刻线值下限 = (short)si.ScaleL;
            for (int n = 0; n < 刻线表格.Length && n < si.RefractiveTable.Count; n++) {
                刻线表格[n] = (short)si.RefractiveTable[n].Scale;
            }
            温补允许标志 = (byte)si.IsTC;
            温补温度起始点 = (short)si.TcStartWd;
            for (int n = 0; n < 温补查表值.Length && n < si.ScaleTemperatureLookUpTable.Count; n++) {
                温补查表值[n] = (int)si.ScaleTemperatureLookUpTable[n].TemperatureLookUp;
            }
            for (int n = 0; n < 温补表格.Length && n < si.ScaleTemperatureTable.Count; n++) {
                温补表格[n] = (short)si.ScaleTemperatureTable[n].Temperature;
            }
        }

        /// <summary>
        /// Always emits 64 RefractiveTable rows. The temperature tables and TcStartWd are filled
        /// only when 温补允许标志 is exactly 1, so with a flag of 2 none of them is set here.
        /// </summary>
        public DataClass.Model.ScaleInfo toScaleInfoModel1() {
            DataClass.Model.ScaleInfo o = new DataClass.Model.ScaleInfo();
            o.ID = scaleId;
            o.IsSystem = (short)厂家刻线标识;
            o.ScaleName = 刻线名称;
            o.ScaleName_zh = 刻线中文名称;

            o.ScaleUnit = (int)刻线单位;
            o.ScalePoint = (int)刻线小数点;
            o.IsOver = (short)超限报警允许标志;
            o.RefractiveIndexR = (long)折射率上限;
            o.RefractiveIndexL = (long)折射率下限;
            o.ScaleR = (long)刻线值上限;
            o.ScaleL = (long)刻线值下限;
            List<DataClass.Model.RefractiveTable> rtlist = new List<DataClass.Model.RefractiveTable>();
            for (int i = 0; i < 刻线表格.Length; i++) {
                DataClass.Model.RefractiveTable a = new DataClass.Model.RefractiveTable();
                a.Scale = 刻线表格[i];
                rtlist.Add(a);
            }
            o.RefractiveTable = rtlist;

            o.IsTC = (short)温补允许标志;
            if (o.IsTC == 1) {
                o.TcStartWd = 温补温度起始点;
                List<DataClass.Model.ScaleTemperatureLookUpTable> stltlist = new List<DataClass.Model.ScaleTemperatureLookUpTable>();
                for (int i = 0; i < 温补查表值.Length; i++) {
                    DataClass.Model.ScaleTemperatureLookUpTable a = new DataClass.Model.ScaleTemperatureLookUpTable();
                    a.TemperatureLookUp = 温补查表值[i];
                    stltlist.Add(a);
                }
                o.ScaleTemperatureLookUpTable = stltlist;

                List<DataClass.Model.ScaleTemperatureTable> sttlist = new List<DataClass.Model.ScaleTemperatureTable>();
                for (int i = 0; i < 温补表格.Length; i++) {
                    DataClass.Model.ScaleTemperatureTable a = new DataClass.Model.ScaleTemperatureTable();
                    a.Temperature = 温补表格[i];
                    sttlist.Add(a);
                }
                o.ScaleTemperatureTable = sttlist;
            }
            return o;
        }

        /// <summary>
        /// Same mapping as the DataClass overload, reading arrays by Length instead of lists by
        /// Count.
        /// </summary>
        public void fromScaleInfoModel(WebReference.ScaleInfo si) {
            scaleId = (uint)si.ID;
            厂家刻线标识 = (byte)si.IsSystem;
            刻线名称 = si.ScaleName;
            刻线中文名称 = si.ScaleName_zh;
            刻线单位 = (byte)si.ScaleUnit;
            刻线小数点 = (byte)si.ScalePoint;
            超限报警允许标志 = (byte)si.IsOver;
            折射率上限 = (int)si.RefractiveIndexR;
            折射率下限 = (int)si.RefractiveIndexL;
            刻线值上限 = (short)si.ScaleR;
            刻线值下限 = (short)si.ScaleL;
            for (int n = 0; n < 刻线表格.Length && n < si.RefractiveTable.Length; n++) {
                刻线表格[n] = (short)si.RefractiveTable[n].Scale;
            }
            温补允许标志 = (byte)si.IsTC;
            温补温度起始点 = (short)si.TcStartWd;
            for (int n = 0; n < 温补查表值.Length && n < si.ScaleTemperatureLookUpTable.Length; n++) {
                温补查表值[n] = (int)si.ScaleTemperatureLookUpTable[n].TemperatureLookUp;
            }
            for (int n = 0; n < 温补表格.Length && n < si.ScaleTemperatureTable.Length; n++) {
                温补表格[n] = (short)si.ScaleTemperatureTable[n].Temperature;
            }
        }

        /// <summary>
        /// Mirrors toScaleInfoModel1 for the web type, with the lists turned into arrays; the same
        /// IsTC == 1 test decides whether the temperature tables are included.
        /// </summary>
        public WebReference.ScaleInfo toScaleInfoModel() {
            WebReference.ScaleInfo o = new WebReference.ScaleInfo();
            o.ID = scaleId;
            o.IsSystem = (short)厂家刻线标识;
            o.ScaleName = 刻线名称;
            o.ScaleName_zh = 刻线中文名称;

            o.ScaleUnit = (int)刻线单位;
            o.ScalePoint = (int)刻线小数点;
            o.IsOver = (short)超限报警允许标志;
            o.RefractiveIndexR = (long)折射率上限;
            o.RefractiveIndexL = (long)折射率下限;
            o.ScaleR = (long)刻线值上限;
            o.ScaleL = (long)刻线值下限;
            List<WebReference.RefractiveTable> rtlist = new List<WebReference.RefractiveTable>();
            for (int i = 0; i < 刻线表格.Length; i++) {
                WebReference.RefractiveTable a = new WebReference.RefractiveTable();
                a.Scale = 刻线表格[i];
                rtlist.Add(a);
            }
            o.RefractiveTable = rtlist.ToArray();

            o.IsTC = 温补允许标志;
            if (o.IsTC == 1) {
                o.TcStartWd = 温补温度起始点;
                List<WebReference.ScaleTemperatureLookUpTable> stltlist = new List<WebReference.ScaleTemperatureLookUpTable>();
                for (int i = 0; i < 温补查表值.Length; i++) {
                    WebReference.ScaleTemperatureLookUpTable a = new WebReference.ScaleTemperatureLookUpTable();
                    a.TemperatureLookUp = 温补查表值[i];
                    stltlist.Add(a);
                }
                o.ScaleTemperatureLookUpTable = stltlist.ToArray();

                List<WebReference.ScaleTemperatureTable> sttlist = new List<WebReference.ScaleTemperatureTable>();
                for (int i = 0; i < 温补表格.Length; i++) {
                    WebReference.ScaleTemperatureTable a = new WebReference.ScaleTemperatureTable();
                    a.Temperature = 温补表格[i];
                    sttlist.Add(a);
                }
                o.ScaleTemperatureTable = sttlist.ToArray();
            }
            return o;
        }

        /// <summary>
        /// Makes a fresh instance with the same mode and position, so its tables have the same
        /// lengths and the full-length copies below fit. The arrays are copied, while the strings
        /// are shared because strings are immutable.
        /// </summary>
        public ScaleInfo Clone() {
            ScaleInfo n = new ScaleInfo(温度补偿温度范围模式, position);
            n.scaleId = scaleId;
            n.刻线名称 = 刻线名称;
            n.刻线中文名称 = 刻线中文名称;
            n.厂家刻线标识 = 厂家刻线标识;
            n.刻线单位 = 刻线单位;
            n.刻线小数点 = 刻线小数点;
            n.超限报警允许标志 = 超限报警允许标志;
            n.折射率上限 = 折射率上限;
            n.折射率下限 = 折射率下限;
            n.刻线值上限 = 刻线值上限;
            n.刻线值下限 = 刻线值下限;
            Array.Copy(刻线表格, n.刻线表格, 刻线表格.Length);
            n.温补允许标志 = 温补允许标志;
            n.温补温度起始点 = 温补温度起始点;
            Array.Copy(温补查表值, n.温补查表值, 温补查表值.Length);
            Array.Copy(温补表格, n.温补表格, 温补表格.Length);
            return n;
        }
    }
}
