/*
 * Runs the main window of a refractometer client. It takes readings from the connected instrument,
 * stores each one as a row in the SQLite table TestData, and shows them newest-first in a grid
 * paged 20 rows at a time. A reading arrives in one of three ways: a single request, a timed loop
 * of requests, or a value the instrument pushes in active mode through the MeasurePara event. Each
 * path creates the table when it is missing, inserts the row, puts a TestData item at index 0 of
 * list_TestData and refreshes the grid. The label txtYeMa holds the paging state as
 * "current/total" text, which every paging and delete handler parses and rewrites, so it must keep
 * that form.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Refractometer.Structs;
using Refractometer.Utils;
using Tools;
using Refractometer.Entities;
using System.Data.SQLite;
using System.Drawing;
using System.Threading.Tasks;
using Popups;
using DevExpress.XtraGrid.Columns;
using System.Reflection;
using OfficeOpenXml;
using System.Linq;
using Globalization;

namespace Refractometer
{
    public partial class FormMain : Refractometer.Views.BaseForm
    {
        /// <summary>
        /// Stop request for the continuous loop. It is set by a second click of that loop's button,
        /// read at the start of each pass, and cleared in the handler's finally block so the next
        /// run starts unstopped.
        /// </summary>
        private bool IsStop;

        #region 变量
        private readonly SerialPortWmiHelper wmiHelper = new SerialPortWmiHelper();

        /// <summary>
        ///  测量中
        /// </summary>
        private bool IsMeasuring;
        // 数据表格对应的数据源
        List<TestData> list_TestData = new List<TestData>();
        // 数据库操作类
        SQLiteHelper helper = new SQLiteHelper();
        #endregion
        public FormMain()
        {
            // The EPPlus license context is set here once; the Excel export sets it again inside
            // its package block before writing.
            InitializeComponent();
            //设置控件双缓冲
            DoubleBuffered = true;
            //必须指定相应的license模式（注意：EPPlus 5.0及更高版本）
            OfficeOpenXml.ExcelPackage.LicenseContext = OfficeOpenXml.LicenseContext.Commercial;
        }

        // 将数据表格的数据保存至Excel文件
        private void btn_SaveToExcel_Click(object sender, EventArgs e)
        {
            // The export writes the whole list, not just the page shown; with no rows it stops
            // before the file dialog opens.
            if (list_TestData.Count == 0)
            {
                ShowMessage(MultiLanguage.ToMultiLanguage("无数据"));
                return;
            }

            var save = new SaveFileDialog();
            save.Title = MultiLanguage.ToMultiLanguage("保存至");
            save.Filter = "Excel文件(*.xlsx)|*.xlsx";
            if (save.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (var excelPackage = new ExcelPackage())
                    {
                        //必须指定相应的license模式（注意：EPPlus 5.0及更高版本）
                        OfficeOpenXml.ExcelPackage.LicenseContext = OfficeOpenXml.LicenseContext.NonCommercial;
                        var sheet1 = excelPackage.Workbook.Worksheets.Add("Sheet1");
                        sheet1.Cells["A" + 1].Value = MultiLanguage.ToMultiLanguage("序号");
                        sheet1.Cells["B" + 1].Value = MultiLanguage.ToMultiLanguage("测量时间");
                        sheet1.Cells["C" + 1].Value = MultiLanguage.ToMultiLanguage("温度(℃)");
                        sheet1.Cells["D" + 1].Value = MultiLanguage.ToMultiLanguage("折射率");
                        sheet1.Cells["E" + 1].Value = MultiLanguage.ToMultiLanguage("浓度");

                        // Data start below the header row in list order, so the newest reading is
                        // written first; three readings land in rows 2, 3 and 4.
                        int count = 2;
                        foreach (var item in list_TestData)
                        {
                            sheet1.Cells["A" + count].Value = item.Id;
                            sheet1.Cells["B" + count].Value = item.MeasureTime;
                            sheet1.Cells["C" + count].Value = item.Template;
                            sheet1.Cells["D" + count].Value = item.RefractiveIndex;
                            sheet1.Cells["E" + count].Value = item.Concentration;
                            count++;
                        }
                        excelPackage.SaveAs(save.FileName);
                    }

                    ShowMessage(MultiLanguage.ToMultiLanguage("保存成功"));
                }
                catch (Exception msg)
                {
                    // Any exception while building or writing the file is shown here instead of
                    // the success message.
                    ShowErrorMessage(msg);
                }
            }
        }

        // 清空所有数据
        private void btn_DelAll_Click(object sender, EventArgs e)
        {
            // Only the in-memory list is emptied; rows already stored in TestData stay. The label
            // is reset to 1/1 first because RefreshTestData parses it and, with 20 rows or fewer,
            // does not rewrite it.
            list_TestData.Clear();
            txtYeMa.Text = "1/1";
            RefreshTestData();
        }

        /// <summary>
        /// 测量一次
        /// </summary>
        private async void btn_MeasureOne_Click(object sender, EventArgs e)
        {
            try
            {
                #region 创建数据库表
                // Creates the table on first use. The same statement appears in all three
                // measuring paths, so a schema change must be made in each of them.
                if (helper.TableExists("TestData") == false)
                {
                    string sqNew = "create table TestData(DataId INTEGER PRIMARY KEY AUTOINCREMENT,TestTime text not null,Template text,RefractiveIndex text,Concentration text)";
                    helper.ExecuteNonQuery(sqNew);
                }
                #endregion

                // 熧得当前最大ID
                int BigestId = 1;
                // The list is kept newest-first, so index 0 holds the last id given out and the
                // next id is one more. For example, if list[0].Id is 5, the new row gets 6; an
                // empty list restarts numbering at 1.
                if (list_TestData.Count != 0)
                {
                    BigestId = list_TestData[0].Id + 1;
                }
                // When CheckConnection returns false, nothing is shown or stored.
                if (CheckConnection() == false)
                {
                    return;
                }
                ShowLoading(this, MultiLanguage.ToMultiLanguage("读取中..."), 0, true);
                MeasureParaMain measureParaMain = new MeasureParaMain();
                (bool isSuccess, MeasureParaMain measureParaMainReturn) = await GlobalClass.RefractometerInstance.Refractometer.SendMeasureMain(0);
                // On a failed device call the handler returns before anything is written to the
                // database or the list.
                if (isSuccess)
                {
                    measureParaMain = measureParaMainReturn;
                }
                else
                {
                    ShowMessage(MultiLanguage.ToMultiLanguage("测量失败，未采集到数据"));
                    return;
                }
                // One time for the stored row and the grid row, so deleting the grid row finds the stored one.
                string measureTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                SQLiteParameter[] Parameters = new SQLiteParameter[] {
new SQLiteParameter("@time",measureTime),
new SQLiteParameter("@template",measureParaMain.Temperature.ToString("F2")),
new SQLiteParameter("@zheshelv", measureParaMain.RefractiveIndexOrConcentration),
new SQLiteParameter("@nongdu",measureParaMain.Concentration.ToString("F4"))};
                // Temperature is stored with two decimals and concentration with four, and the
                // refractive index is passed unformatted; the grid item below is built from the
                // same values.
                helper.ExecuteNonQuery("insert into TestData(TestTime,Template,RefractiveIndex,Concentration) values(@time,@template,@zheshelv,@nongdu)", Parameters);

                //将本次测量数据插入到表格中
                list_TestData.Insert(0, new TestData
                {
                    Id = BigestId,
                    MeasureTime = measureTime,
                    RefractiveIndex = measureParaMain.RefractiveIndexOrConcentration.ToString(),
                    Template = measureParaMain.Temperature.ToString("F2"),
                    Concentration = measureParaMain.Concentration.ToString("F4")
                });
                // After the insert the overlay is closed, and RefreshTestData recomputes the page
                // count, which starts to grow once the list passes 20 rows.
                LoadingHelper.CloseLoading();

                //更新UI
                RefreshTestData();
            }
            catch (Exception msg)
            {
                ShowErrorMessage(msg);
            }
        }

        /// <summary>
        /// 删除选中行的数据
        /// </summary>
        private void btn_DelSelect_Click(object sender, EventArgs e)
        {
            if (list_TestData.Count == 0)
            {
                return;
            }
            // The focused row is the bound TestData object, because the grid source is either the
            // list itself or a 20-row slice holding the same objects.
            TestData data = gridView1.GetFocusedRow() as TestData;
            if (data != null)
            {
                // The row is removed from the list by Id, then from the table by its measurement
                // time text.
                list_TestData.RemoveAll(item => item.Id == data.Id);
                //从数据库中删除该行数据
                string sql = "delete from TestData where TestTime=@testtime";
                SQLiteParameter[] parameters = { new SQLiteParameter("@testtime", data.MeasureTime) };
                helper.ExecuteNonQuery(sql, parameters);
            }
            // The page count changes only when the remaining count falls to a multiple of 20. The
            // total is lowered but never below 1, and the current page is pulled back if it now
            // lies past the end. For example, 41 rows at 3/3 minus one leaves 40 rows and gives
            // 2/2; at 0 rows the label stays 1/1.
            if (list_TestData.Count % 20 == 0)
            {
                string[] strYeMas = txtYeMa.Text.Split('/');
                int ye = int.Parse(strYeMas[1]);
                int nowYe = int.Parse(strYeMas[0]);
                if (ye > 1)
                {
                    ye--;
                }
                if (nowYe > ye)
                {
                    nowYe--;
                }
                txtYeMa.Text = $"{nowYe}/{ye}";
            }
            RefreshTestData();
        }

        /// <summary>
        /// Builds the grid source from list_TestData and the current page number in txtYeMa, at 20
        /// rows per page.
        /// </summary>
        private void RefreshTestData()
        {
            string[] strYeMas = txtYeMa.Text.Split('/');
            int nowYema = int.Parse(strYeMas[0]);
            if (list_TestData.Count > 20)
            {
                // The page total is the row count over 20, rounded up: 45 rows gives 45/20+1 = 3.
                // Page 2 then skips 20 rows and takes 20, which are rows 21 to 40. The current
                // page is written back unchanged, so callers must keep it in range.
                int ye = (list_TestData.Count() % 20 == 0) ? (list_TestData.Count() / 20) : (list_TestData.Count() / 20 + 1);
                txtYeMa.Text = $"{nowYema}/{ye}";
                gridControl1.DataSource = list_TestData.Skip((nowYema - 1) * 20).Take(20).ToList();
            }
            else
            {
                // With 20 rows or fewer the whole list is bound and the label is left as it is.
                gridControl1.DataSource = list_TestData;
            }
            // RefreshDataSource makes the grid re-read its source, which is needed when the same
            // list object is bound again after being changed in place.
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// Moves one page forward only when a later page exists; the total comes from the label as
        /// RefreshTestData last wrote it.
        /// </summary>
        private void btn_NextPage_Click(object sender, EventArgs e)
        {
            string[] strYeMas = txtYeMa.Text.Split('/');
            int nowYema = int.Parse(strYeMas[0]);
            int allYeMa = int.Parse(strYeMas[1]);
            if (nowYema < allYeMa)
            {
                txtYeMa.Text = $"{nowYema + 1}/{allYeMa}";
                RefreshTestData();
            }
        }

        /// <summary>
        /// Moves one page back, stopping at page 1.
        /// </summary>
        private void btn_Previous_Click(object sender, EventArgs e)
        {
            string[] strYeMas = txtYeMa.Text.Split('/');
            int nowYema = int.Parse(strYeMas[0]);
            int allYeMa = int.Parse(strYeMas[1]);
            if (nowYema > 1)
            {
                txtYeMa.Text = $"{nowYema - 1}/{allYeMa}";
                RefreshTestData();
            }
        }

        /// <summary>
        /// Jumps to the typed page only if it is a number from 1 to the current total. Empty or
        /// non-numeric text, 0, negative numbers and pages past the end are ignored. With 3 pages,
        /// 4 is ignored and 2 shows rows 21 to 40.
        /// </summary>
        private void btn_Skip_Click(object sender, EventArgs e)
        {
            if (tb_YeMa.Text == "")
            {
                return;
            }
            if (!int.TryParse(tb_YeMa.Text, out int skipYeMa))
            {
                return;
            }
            string[] strYeMas = txtYeMa.Text.Split('/');
            int allYeMa = int.Parse(strYeMas[1]);
            if (skipYeMa > 0 && skipYeMa <= allYeMa)
            {
                txtYeMa.Text = $"{skipYeMa}/{allYeMa}";
                RefreshTestData();
            }
        }

        /// <summary>
        /// 连续测量
        /// </summary>
        private async void btn_ContinuousMeasure_Click(object sender, EventArgs e)
        {
            // The button doubles as a stop switch. While a run is going its text is the translated
            // stop caption, and a click only sets IsStop; the loop notices it before its next
            // reading, after the current Task.Delay ends.
            if (btn_ContinuousMeasure.Text == MultiLanguage.ToMultiLanguage("停止测量"))
            {
                ShowLoading(this, MultiLanguage.ToMultiLanguage("正在停止"), 10, true);
                IsStop = true;
                return;
            }

            int cishu;
            // An empty count, or one too large for an int, means running until stopped. 999999 is
            // written back into the box so the user can see the effective value.
            if (int.TryParse(tb_measureNum.Text.Trim(), out var count))
            {
                // Text_KeyPress lets only digits and control keys through typing.
                cishu = count;
            }
            else//如果次数为空，设置为最大次数
            {
                tb_measureNum.Text = "999999";
                cishu = int.Parse(tb_measureNum.Text.Trim());
            }
            int jiange;
            // An empty interval, or one too large for an int, defaults to 1000 ms, which Task.Delay
            // below waits between readings.
            if (!int.TryParse(tb_measureJianGe.Text, out var interval))
            {
                tb_measureJianGe.Text = "1000";
                jiange = int.Parse(tb_measureJianGe.Text);
            }
            else
            {
                jiange = interval;
            }
            // Both input boxes are normalised before the connection check, so they may be
            // rewritten even when no run starts.
            if (CheckConnection() == false)
            {
                return;
            }
            try
            {
                #region 创建TestData数据库表
                if (helper.TableExists("TestData") == false)
                {
                    string sqNew = "create table TestData(DataId INTEGER PRIMARY KEY AUTOINCREMENT,TestTime text not null,Template text,RefractiveIndex text,Concentration text)";
                    helper.ExecuteNonQuery(sqNew);
                }
                #endregion

                ShowLoading(this, MultiLanguage.ToMultiLanguage("测量中..."), 0, false);
                // While the loop runs, the single-reading and active-mode buttons are disabled and
                // greyed so neither can be started during the run.
                IsMeasuring = true;
                btn_ActiveMeasurement.Enabled = false;
                btn_ActiveMeasurement.Appearance.BackColor = Color.DarkGray;
                btn_ActiveMeasurement.Appearance.BackColor2 = Color.DarkGray;
                btn_MeasureOne.Enabled = false;
                btn_MeasureOne.Appearance.BackColor = Color.DarkGray;
                btn_MeasureOne.Appearance.BackColor2 = Color.DarkGray;
                btn_ContinuousMeasure.Text = MultiLanguage.ToMultiLanguage("停止测量");
                // Each pass reads once, stores and shows the reading, then waits jiange
                // milliseconds. With a count of 5 and an interval of 1000, that is five readings
                // about a second apart plus device time.
                for (int i = 0; i < cishu; i++)
                {
                    if (IsStop)
                    {
                        // On a stop request the buttons are restored here and the loop exits; the
                        // finally block then resets the caption and the flags.
                        LoadingHelper.CloseLoading();
                        btn_ActiveMeasurement.Enabled = true;
                        btn_ActiveMeasurement.Appearance.BackColor = Color.Transparent;
                        btn_ActiveMeasurement.Appearance.BackColor2 = Color.Transparent;
                        btn_MeasureOne.Enabled = true;
                        btn_MeasureOne.Appearance.BackColor = Color.Transparent;
                        btn_MeasureOne.Appearance.BackColor2 = Color.Transparent;
                        break;
                    }
                    int BigestId = 1;
                    if (list_TestData.Count != 0)
                    {
                        BigestId = list_TestData[0].Id + 1;
                    }

                    MeasureParaMain measureParaMain = new MeasureParaMain();

                    (bool isSuccess, MeasureParaMain measureParaMainReturn) = await GlobalClass.RefractometerInstance.Refractometer.SendMeasureMain(0);
                    if (isSuccess)
                    {
                        measureParaMain = measureParaMainReturn;
                    }
                    else
                    {
                        ShowMessage(MultiLanguage.ToMultiLanguage("测量失败，未采集到数据"));
                        // A failed reading shows a message and moves to the next pass without
                        // waiting, and it still counts toward cishu.
                        continue;
                    }
                    string measureTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    SQLiteParameter[] Parameters = new SQLiteParameter[] {
new SQLiteParameter("@time",measureTime),
new SQLiteParameter("@template",measureParaMain.Temperature.ToString("F2")),
new SQLiteParameter("@zheshelv", measureParaMain.RefractiveIndexOrConcentration),
new SQLiteParameter("@nongdu",measureParaMain.Concentration.ToString("F4"))};
                    helper.ExecuteNonQuery("insert into TestData(TestTime,Template,RefractiveIndex,Concentration) values(@time,@template,@zheshelv,@nongdu)", Parameters);

                    //将本次测量数据插入到表格中
                    list_TestData.Insert(0, new TestData
                    {
                        Id = BigestId,
                        MeasureTime = measureTime,
                        RefractiveIndex = measureParaMain.RefractiveIndexOrConcentration.ToString(),
                        Template = measureParaMain.Temperature.ToString("F2"),
                        Concentration = measureParaMain.Concentration.ToString("F4")
                    });
                    // Each reading refreshes the grid at once, so the page total in the label
                    // follows the growing list.
                    RefreshTestData();
                    await Task.Delay(jiange);
                }
                btn_ActiveMeasurement.Enabled = true;
                btn_ActiveMeasurement.Appearance.BackColor = Color.Transparent;
                btn_ActiveMeasurement.Appearance.BackColor2 = Color.Transparent;
                btn_MeasureOne.Enabled = true;
                btn_MeasureOne.Appearance.BackColor = Color.Transparent;
                btn_MeasureOne.Appearance.BackColor2 = Color.Transparent;
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
                return;
            }
            finally
            {
                // This runs on every exit, whether the loop finishes, is stopped or throws, so the
                // next click starts a fresh run instead of acting as a stop.
                IsStop = false;
                btn_ContinuousMeasure.Text = MultiLanguage.ToMultiLanguage("连续测量");
                IsMeasuring = false;
                LoadingHelper.CloseLoading();
            }
        }

        private void Text_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared KeyPress handler for the count and interval boxes: digits and control keys
            // such as Backspace pass, and any other typed character is swallowed by setting
            // Handled.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        //主动模式
        private async void btn_ActiveMeasurement_Click(object sender, EventArgs e)
        {
            if (CheckConnection() == false)
            {
                return;
            }
            try
            {
                // The caption shows which state active mode is in: the start caption sends the
                // start command, and any other caption sends the stop command.
                if (btn_ActiveMeasurement.Text == MultiLanguage.ToMultiLanguage("开始主动模式测量"))
                {
                    if (await GlobalClass.RefractometerInstance.Refractometer.SendStartActiveMeasurement() == true)
                    {
                        ShowLoading(this, MultiLanguage.ToMultiLanguage("正在进行主动测量..."), 0, false);
                        IsMeasuring = true;
                        btn_ContinuousMeasure.Enabled = false;
                        btn_ContinuousMeasure.Appearance.BackColor = Color.DarkGray;
                        btn_ContinuousMeasure.Appearance.BackColor2 = Color.DarkGray;
                        btn_MeasureOne.Enabled = false;
                        btn_MeasureOne.Appearance.BackColor = Color.DarkGray;
                        btn_MeasureOne.Appearance.BackColor2 = Color.DarkGray;
                        btn_ActiveMeasurement.Text = MultiLanguage.ToMultiLanguage("关闭主动模式测量");
                        // GlobalParaMeter.IsActiveMeasurementing is set true only after the device
                        // accepts the start command, and set false only after it accepts the stop
                        // command.
                        GlobalClass.GlobalParaMeter.IsActiveMeasurementing = true;
                    }
                    else
                    {
                        ShowMessage(MultiLanguage.ToMultiLanguage("失败"));
                    }
                }
                else
                {
                    //执行关闭操作
                    ShowLoading(this, MultiLanguage.ToMultiLanguage("正在关闭主动测量..."), 20, true);
                    // If the device refuses to stop, the caption, flags and disabled buttons stay
                    // as they are in active mode.
                    if (await GlobalClass.RefractometerInstance.Refractometer.SendStopActiveMeasurement() == true)
                    {
                        LoadingHelper.CloseLoading();
                        btn_ActiveMeasurement.Text = MultiLanguage.ToMultiLanguage("开始主动模式测量");
                        IsMeasuring = false;
                        GlobalClass.GlobalParaMeter.IsActiveMeasurementing = false;
                        btn_ContinuousMeasure.Enabled = true;
                        btn_ContinuousMeasure.Appearance.BackColor = Color.Transparent;
                        btn_ContinuousMeasure.Appearance.BackColor2 = Color.Transparent;
                        btn_MeasureOne.Enabled = true;
                        btn_MeasureOne.Appearance.BackColor = Color.Transparent;
                        btn_MeasureOne.Appearance.BackColor2 = Color.Transparent;
                    }
                    else
                    {
                        ShowMessage(MultiLanguage.ToMultiLanguage("失败"));
                    }
                }
            }
            catch (Exception msg)
            {
                ShowErrorMessage(msg);
                return;
            }
        }

        private async void Main_Load(object sender, EventArgs e)
        {
            // Subscribes to pushed readings whatever the connection state; only when connected is
            // the material list rebuilt from slots 1 to 5.
            GlobalClass.RefractometerInstance.Refractometer.MeasurePara += Refra_MeasurePara;
            FormMother formMother = new FormMother();
            if (GlobalClass.RefractometerInstance.IsConnected)
            {
                GlobalClass.GlobalParaMeter.WuZhiList.Clear();

                //读取所有材料的名字
                for (int materialNum = 1; materialNum <= 5; materialNum++)
                {
                    (int xuhao, string name) = await GlobalClass.RefractometerInstance.Refractometer.ReadMaterialName((byte)materialNum);
                    // Slots whose name comes back empty are left out, so WuZhiList may hold fewer
                    // than five entries, each kept with the number the device returned.
                    if (name != "")
                    {
                        GlobalClass.GlobalParaMeter.WuZhiList.Add((xuhao, name));
                    }
                }
            }
        }

        /// <summary>
        /// Handler for readings pushed by the instrument in active mode, subscribed in Main_Load.
        /// It runs off the UI thread, so it hands itself to the UI thread through Invoke: the list
        /// the grid binds is read and changed there only.
        /// </summary>
        private void Refra_MeasurePara(MeasureParaMain measureParaMain)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => Refra_MeasurePara(measureParaMain)));
                return;
            }
            #region 创建数据库表
            if (helper.TableExists("TestData") == false)
            {
                string sqNew = "create table TestData(DataId INTEGER PRIMARY KEY AUTOINCREMENT,TestTime text not null,Template text,RefractiveIndex text,Concentration text)";
                helper.ExecuteNonQuery(sqNew);
            }
            #endregion

            // 熧得当前最大ID
            int BigestId = 1;
            if (list_TestData.Count != 0)
            {
                // Unlike the other two paths, the next id here is the largest Id in the list plus
                // one, not the first row's Id plus one.
                BigestId = list_TestData.Max(i => i.Id) + 1;
            }
            string measureTime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            SQLiteParameter[] Parameters = new SQLiteParameter[] {
            new SQLiteParameter("@time",measureTime),
            new SQLiteParameter("@template",measureParaMain.Temperature.ToString("F2")),
            new SQLiteParameter("@zheshelv", measureParaMain.RefractiveIndexOrConcentration),
            new SQLiteParameter("@nongdu",measureParaMain.Concentration.ToString("F4"))};
            helper.ExecuteNonQuery("insert into TestData(TestTime,Template,RefractiveIndex,Concentration) values(@time,@template,@zheshelv,@nongdu)", Parameters);

            //将本次测量数据插入到表格中
            list_TestData.Insert(0, new TestData
            {
                Id = BigestId,
                MeasureTime = measureTime,
                RefractiveIndex = measureParaMain.RefractiveIndexOrConcentration.ToString(),
                Template = measureParaMain.Temperature.ToString("F2"),
                Concentration = measureParaMain.Concentration.ToString("F4")
            });
            //更新UI
            Invoke(new MethodInvoker(() =>
            {
                // The whole list is bound here rather than a page slice, and txtYeMa is not
                // updated; the next RefreshTestData call from another handler applies paging
                // again.
                gridControl1.DataSource = list_TestData;
                gridControl1.RefreshDataSource();
            }));
        }
    }
}
