/*
 * Holds one row of the web_user_setRange table. DataSave fills it by matching column names to
 * these properties and rewrites the whole table from a list of them in setUserRangeList.
 */
namespace DataClass.Model
{
    public class web_user_setRange
    {
        /// <summary>
        /// ScaleName and ScaleName_zh are not set here and stay null. SqlText passes null on, so an
        /// insert writes '' for them.
        /// </summary>
        public web_user_setRange()
        {
            this.Id = 0;
            this.uId = 0;
            this.scale_id = 0;
            this.uMin = this.uMax = 0;
            this.scaleMin = this.scaleMax = 0;
            this.curValue = 0;
            this.curValueStr = "";
        }
        public long Id { get; set; }
        public long uId { get; set; }

        public long scale_id { get; set; }

        public string ScaleName { get; set; }

        public string ScaleName_zh { get; set; }

        public long ScaleUnit { get; set; }

        /// <summary>
        /// Uses the same codes as ScaleInfo.ScaleUnitName, but code 4 gives its symbol followed by
        /// a space. Codes without a case give "".
        /// </summary>
        public string ScaleUnitName
        {
            get
            {
                switch (ScaleUnit)
                {
                    case 0: return "";
                    case 1: return "%";
                    case 2: return "‰";
                    case 3: return "RI";
                    case 4: return "℃ ";
                    case 5: return "℉";
                    case 99: return "°Bé";
                }
                return "";
            }
        }

        public long ScalePoint { get; set; }

        public double uMin { get; set; }
        public double uMax { get; set; }

        public double scaleMin { get; set; }
        public double scaleMax { get; set; }

        /// <summary>
        /// 经转换后的值
        /// </summary>
        public double curValue { get; set; }
        /// <summary>
        /// curValue转换后的字符串
        /// </summary>
        public string curValueStr { get; set; }
    }
}
