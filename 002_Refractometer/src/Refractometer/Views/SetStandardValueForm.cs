/*
 * Edits the instrument's table of at most ten standard-liquid pairs (standard value, measured
 * value). A single list bound to the grid holds the rows: Read fills it from the instrument, Add
 * and Delete change it locally, Send writes it to the instrument, and Clear empties both the
 * instrument's table and the list. Read, Send and Clear first pass CheckConnection and run inside
 * a loading popup. The grid only shows list changes after RefreshDataSource, so each handler that
 * changes the list calls it afterwards.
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
    /// 数据校准: the standard liquids (standard value, value measured) the instrument corrects its
    /// readings with; read, written and cleared through the StandardValues commands.
    /// </summary>
    public partial class SetStandardValueForm : BaseForm
    {
        /// <summary>
        /// Bound to the grid once, in Load. The handlers clear and refill this same instance and
        /// never replace it, so the grid keeps showing the current rows.
        /// </summary>
        private List<StandardValueModel> StandardValues = new List<StandardValueModel>();

        public SetStandardValueForm()
        {
            InitializeComponent();
        }

        private void SetStandardValueForm_Load(object sender, EventArgs e)
        {
            gridControl1.DataSource = StandardValues;
            if (RefractometerInstance.IsConnected)
            {
                // When no device is connected, the grid opens empty and the user can read later
                // with the button.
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
                (bool ok, StructStandardValue value) = await RefractometerInstance.Refractometer.ReadStandardValues();
                if (!ok)
                {
                    // On a failed read the list keeps the rows it already had.
                    ShowMessage("读取失败");
                    return;
                }
                StandardValues.Clear();
                // Num comes from the instrument, so it is capped at 10, the same limit Add keeps
                // and Send pads to. For example, Num 3 gives three rows and Num 12 gives ten.
                for (int i = 0; i < Math.Min((int)value.Num, 10); i++)
                {
                    StandardValues.Add(new StandardValueModel { StandardValue = value.Standards[i], MeasureValue = value.Measures[i] });
                }
                gridControl1.RefreshDataSource();
                Popups.LoadingHelper.CloseLoading();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // Ten is also the length Send gives both arrays, so a larger table could not be
            // written.
            if (StandardValues.Count == 10)
            {
                ShowMessage("最多添加10个标准值");
                return;
            }
            StandardValues.Add(new StandardValueModel());
            gridControl1.RefreshDataSource();
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            if (gridView1.GetFocusedRow() is StandardValueModel row)
            {
                StandardValues.Remove(row);
                gridControl1.RefreshDataSource();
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
                // Both arrays are padded with zeros and cut to exactly 10 entries. With 3 rows,
                // Standards holds the 3 values followed by 7 zeros and Num is 3. MaxValue is the
                // largest standard value, or 0 for an empty table because Max throws on an empty
                // sequence.
                var value = new StructStandardValue
                {
                    Flag = (char)0x55,
                    Num = (ushort)StandardValues.Count,
                    Standards = StandardValues.Select(p => p.StandardValue).Concat(new float[10]).Take(10).ToArray(),
                    Measures = StandardValues.Select(p => p.MeasureValue).Concat(new float[10]).Take(10).ToArray(),
                    MaxValue = StandardValues.Count == 0 ? 0 : StandardValues.Max(p => p.StandardValue)
                };
                ShowLoading(this, "设置下发中", 5, true);
                // Only the result is reported; the local list is left as it was.
                ShowMessage(await RefractometerInstance.Refractometer.SendStandardValue(value) ? "设置成功" : "设置失败");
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
                // The list is cleared only after the instrument confirms, so a failed clear keeps
                // the rows on screen.
                if (await RefractometerInstance.Refractometer.ClearStandardValues())
                {
                    StandardValues.Clear();
                    gridControl1.RefreshDataSource();
                    ShowMessage("清除成功");
                }
                else
                {
                    ShowMessage("清除失败");
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }
    }
}
