namespace Base.Forms {
    /// <summary>
    /// 数据编辑窗体
    /// </summary>
    public interface IAjFormEdit : IAjFormDoc, IAjFormBase {
        /// <summary>
        /// 数据主键ID
        /// </summary>
        string PK { get; set; }
        /// <summary>
        /// 数据外键ID，用于数据传递，如从母窗体传对应数据的ID，然后进行数据加载
        /// （一般指‘-修改’、‘主表’、‘关联表’之间主键关联）
        /// </summary>
        string FK { get; set; }
        /// <summary>
        /// 加载当前记录
        /// </summary>
        /// <param name="id">UI主键</param>
        /// <param name="saction">编辑状态</param>
        void LoadData(string id, string saction);
        /// <summary>
        /// 加载当前记录
        /// </summary>
        /// <param name="id">UI主键</param>
        /// <param name="saction">编辑状态</param>
        /// <param name="pkBindMode">数据模式，true：新增，false：非新增</param>
        void LoadData(string id, string saction, bool pkBindMode);
    }
}
