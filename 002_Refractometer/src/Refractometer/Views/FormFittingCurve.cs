using System.Linq;
using DevExpress.XtraEditors;
using Refractometer.Entities;

namespace Refractometer.Views
{
    /// <summary>
    /// The fit chart of XChartForm over given pixel positions and refractive indices.
    /// </summary>
    public class FormFittingCurve : XChartForm
    {
        public FormFittingCurve(float[] pixelPositions, float[] refractiveIndices) : base(text => XtraMessageBox.Show(text))
        {
            InternalCalibration = pixelPositions.Select((p, i) => new Table_InternalCalibration { POSITION_XIUZHENG = p, ZHESHELV_XIUZHENG = refractiveIndices[i] }).ToList();
        }
    }
}
