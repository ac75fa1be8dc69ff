namespace MelreNo.Forms.Common {
    /// <summary>
    /// 表格选择
    /// </summary>
    public interface IAjGridSelect {
    }
}
