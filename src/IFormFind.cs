using EvnoLix.Common.SRV;
using MelreNo.Forms.Common;

namespace Base.Forms {
    /// <summary>
    /// 查询窗体数据管理
    /// </summary>
    public interface IFormFind : IListBase,IAjFormDoc,IAjGridSelect,IListSelect,IAjFormBase{
        /// <summary>
        /// 实现查询
        /// </summary>
        IAJUCFind UCFind { get; set; }
    }
}
