using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Globalization;
using Popups;
using Refractometer.GlobalClass;
using Refractometer.Structs;

namespace Refractometer.Views
{
    /// <summary>
    /// 用户自定义方程式 y = A x⁵ + B x⁴ + C x³ + D x² + E x + F: reads the coefficients from the
    /// instrument, sends the edited ones with SendSelfCalibration and returns them in parms.
    /// </summary>
    public partial class FormSelf_calibration : BaseForm
    {
        /// <summary>
        /// A to F once the instrument has taken them.
        /// </summary>
        public float[] parms;

        private StructSelfCalibration SelfCalibration;

        public FormSelf_calibration()
        {
            InitializeComponent();
        }

        private TextEdit[] Editors => new[] { tb_A, tb_B, tb_C, tb_D, tb_E, tb_F };

        private async void FormSelf_calibration_Load(object sender, EventArgs e)
        {
            try
            {
                SelfCalibration = await RefractometerInstance.Refractometer.ReadSelfCalibration();
                float[] values = { SelfCalibration.A, SelfCalibration.B, SelfCalibration.C, SelfCalibration.D, SelfCalibration.E, SelfCalibration.F };
                for (int i = 0; i < 6; i++)
                {
                    Editors[i].Text = values[i].ToString();
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        private async void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                float[] values = Editors.Select(editor => float.Parse(editor.Text.Trim())).ToArray();
                // The temperature compensation value is sent back as it was read.
                SelfCalibration.A = values[0];
                SelfCalibration.B = values[1];
                SelfCalibration.C = values[2];
                SelfCalibration.D = values[3];
                SelfCalibration.E = values[4];
                SelfCalibration.F = values[5];
                ShowLoading(this, "设置下发中", 5, true);
                if (await RefractometerInstance.Refractometer.SendSelfCalibration(SelfCalibration))
                {
                    LoadingHelper.CloseLoading();
                    parms = values;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    ShowMessage("设置失败");
                }
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex);
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
