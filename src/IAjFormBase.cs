namespace Base.Forms {
    /// <summary>
    /// 窗体基础
    /// </summary>
    public interface IAjFormBase {
    }
}
