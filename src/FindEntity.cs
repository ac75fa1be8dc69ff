namespace EvnoLix.Common.SRV {
    /// <summary>
    /// 查询附加条件
    /// </summary>
    public class FindEntity {
        /// <summary>
        /// 字段名称
        /// </summary>
        public string FieldName { get; set; }
        /// <summary>
        /// 字段值
        /// </summary>
        public string Value { get; set; }
    }
}
