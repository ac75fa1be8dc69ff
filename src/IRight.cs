namespace Bo.Common {
    /// <summary>
    /// 权限
    /// </summary>
    public interface IRight {
    }
}
