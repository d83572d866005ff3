/*
 * Carries one decoded measurement result as three float fields, the type SendMeasureMain returns.
 */
namespace Refractometer.Structs
{
    public class MeasureParaMain
    {
      
        public float RefractiveIndexOrConcentration;	  //折射率或浓度值
        public float Temperature;						 //温度 可以保留一位或两位小数
        public float Concentration;                     //平均浓度值
    }

}
