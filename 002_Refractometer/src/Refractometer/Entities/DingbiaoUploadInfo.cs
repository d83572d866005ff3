namespace Refractometer.Entities
{
    /// <summary>
    /// Carries one temperature condition and its result for upload.
    /// </summary>
    public class DingbiaoUploadInfo
    {
        /// <summary>
        /// 条件
        /// </summary>
        public float Temperature { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        public int DingbiaoResult { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Notes { get; set; }
    }
}
