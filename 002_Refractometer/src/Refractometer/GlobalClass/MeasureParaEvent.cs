/*
 * Delegate signature for handlers that receive a MeasureParaMain result.
 */
using Refractometer.Structs;

namespace Refractometer.GlobalClass
{
    public delegate void MeasureParaEvent(MeasureParaMain measurePara);
}
