/*
 * Keeps a fixed table of five current points bound to a grid and moves it to and from the
 * instrument. On load the grid is bound to the list and, when connected, a read fills it; the read
 * also keeps the instrument's flag so that a later write returns it unchanged. Writing packs the
 * five rows in list order, and measuring sends the focused row's position as the point number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Refractometer.Entities;
using Refractometer.GlobalClass;
using Refractometer.Structs;

namespace Refractometer.Views
{
    /// <summary>
    /// 4-20mA调整: five output points, each a target current and the current measured at the
    /// output; the instrument drives a point with Send420Measure, and the table is read, written
    /// and cleared through the 420Calibration commands.
    /// </summary>
    public partial class Adjust420Form : BaseForm
    {
        /// <summary>
        /// Exactly five rows are created up front, and reads overwrite their values in place rather
        /// than replacing the objects, so the grid binding set on load stays valid.
        /// </summary>
        private List<StandardValueModel> Points = Enumerable.Range(0, 5).Select(i => new StandardValueModel()).ToList();

        /// <summary>
        /// 0 遥控, 1 非遥控; written back as it was read.
        /// </summary>
        private char Flag = (char)1;

        public Adjust420Form()
        {
            InitializeComponent();
        }

        private void Adjust420Form_Load(object sender, EventArgs e)
        {
            // The grid is bound before any read, so a read only needs RefreshDataSource to show
            // the new values.
            gridControl1.DataSource = Points;
            // The read on open is skipped when disconnected; the read button can still run it
            // later.
            if (RefractometerInstance.IsConnected)
            {
                btn_Read_Click(sender, e);
            }
        }

        private async void btn_Read_Click(object sender, EventArgs e)
        {
            if (!CheckConnection())
            {
                return;
            }
            try
            {
                ShowLoading(this, "读取中...", 5, true);
                (bool ok, Struct420Calibration value) = await RefractometerInstance.Refractometer.Read420Calibration();
                // On a failed read the rows and Flag keep their previous values.
                if (!ok || value.Standards == null)
                {
                    ShowMessage("读取失败");
                    return;
                }
                Flag = value.Flag;
                // The loop copies the first five elements of each array, so row i takes
                // Standards[i] and Measures[i].
                for (int i = 0; i < 5; i++)
                {
                    Points[i].StandardValue = value.Standards[i];
                    Points[i].MeasureValue = value.Measures[i];
                }
                gridControl1.RefreshDataSource();
                Popups.LoadingHelper.CloseLoading();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        /// <summary>
        /// Has the instrument output the focused point, to be measured at the current loop.
        /// </summary>
        private async void btn_Measure_Click(object sender, EventArgs e)
        {
            if (!CheckConnection() || !(gridView1.GetFocusedRow() is StandardValueModel row))
            {
                return;
            }
            try
            {
                ShowLoading(this, "测量中", 5, true);
                // The point number is the row's index in Points; for example, focusing the third
                // row sends 2.
                ShowMessage(await RefractometerInstance.Refractometer.Send420Measure((uint)Points.IndexOf(row)) ? "设置成功" : "设置失败");
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        private async void btn_Send_Click(object sender, EventArgs e)
        {
            if (!CheckConnection())
            {
                return;
            }
            try
            {
                // Both arrays are built in list order, so index i of Standards and Measures
                // matches row i of the grid.
                var value = new Struct420Calibration
                {
                    Flag = Flag,
                    Standards = Points.Select(p => p.StandardValue).ToArray(),
                    Measures = Points.Select(p => p.MeasureValue).ToArray()
                };
                ShowLoading(this, "设置下发中", 5, true);
                ShowMessage(await RefractometerInstance.Refractometer.Send420Calibration(value) ? "设置成功" : "设置失败");
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        private async void btn_Clear_Click(object sender, EventArgs e)
        {
            if (!CheckConnection())
            {
                return;
            }
            try
            {
                ShowLoading(this, "加载中", 5, true);
                ShowMessage(await RefractometerInstance.Refractometer.Clear420Calibration() ? "清除成功" : "清除失败");
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }
    }
}
