namespace Base.Forms {
    /// <summary>
    /// LIST的选择
    /// </summary>
    public interface IListSelect {
        /// <summary>
        /// 当前选择记录PK值
        /// </summary>
        string SelectedPK { get; }
        /// <summary>
        /// 当前选择记录PK值
        /// </summary>
        object Tag { get;}
    }
}
