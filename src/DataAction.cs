namespace MelreNo.Forms.Common {
    /// <summary>
    /// 编辑状态
    /// </summary>
    public enum DataAction {
        /// <summary>
        /// 新增
        /// </summary>
        Add,
        /// <summary>
        /// 修改
        /// </summary>
        Modify
    }
}
