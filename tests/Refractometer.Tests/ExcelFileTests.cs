/*
 * Round-trips a calibration table through an Excel file: RefractometerHelper writes a CAL_PARA to
 * a path and reads a CAL_PARA back from it, and the test compares selected fields of the two.
 */
using System;
using System.IO;
using System.Linq;
using Refractometer.GlobalClass;
using Refractometer.Structs;
using Refractometer.Utils;
using Xunit;

namespace Tests
{
    public class ExcelFileTests
    {
        // Saved through the SaveAs(FileInfo) EPPlus 4 has and read back through Worksheets[0],
        // which needs IsWorksheets1Based=false from the configuration file.
        [Fact]
        public void CalibrationCoefficientsSavedToExcelOpenAgain()
        {
            // Builds one row of 20 values from the index k.
            CAL_PARA.Temperature_Values Values(Func<int, float> f) => new CAL_PARA.Temperature_Values { Values = Enumerable.Range(0, 20).Select(f).ToArray() };
            var cal = new CAL_PARA
            {
                flag1 = 0x55, type = 2, name = CmdHelper.String2Bytes("Brix", 30), InstrumentVersion = 1, TemperatureNum = 1,
                Num = new byte[] { 3, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, Temperature = new float[] { 20, 0, 0, 0, 0, 0, 0, 0, 0, 0 },
                wendu = new[] { Values(k => 20) }, zheshelv = new[] { Values(k => 1.333f + k * 0.01f) }, nongdu = new[] { Values(k => k * 7f) }
            };
            // A fresh temp path each run; the file is deleted right after reading, ahead of the
            // asserts.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");

            Assert.True(RefractometerHelper.CreateExcelFronCAL_PARA(cal, path));
            CAL_PARA read = RefractometerHelper.ReadCAL_PARAFromExcel(path);
            File.Delete(path);

            Assert.Equal(2, read.type);
            Assert.Equal("Brix", CmdHelper.Bytes2String(read.name));
            Assert.Equal(cal.Num, read.Num);
            Assert.Equal(20f, read.Temperature[0]);
            // The refractive index row is 1.333 + 0.01 × k, so k = 1 gives 1.343, compared to 5
            // decimals; the concentration row is 7 × k, so k = 2 gives 14.
            Assert.Equal(1.343f, read.zheshelv[0].Values[1], 5);
            Assert.Equal(14f, read.nongdu[0].Values[2]);
        }
    }
}
