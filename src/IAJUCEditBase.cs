using System;
using MelreNo.Forms.Common;
namespace Base.Forms {
    /// <summary>
    /// 常规编辑UC
    /// </summary>
    public interface IAJUCEditBase {
        /// <summary>
        /// A text form of the edit state, kept beside the DataAction-typed Action. Implementers
        /// decide how the two stay in step.
        /// </summary>
        string SAction { get; set; }
        /// <summary>
        /// UC编辑状态
        /// </summary>
        DataAction Action { get; set; }
        /// <summary>
        /// 是否有数据
        /// </summary>
        bool HasData { get; set; }
        /// <summary>
        /// UC记录PK
        /// </summary>
        string PK { get; set; }
        /// <summary>
        /// UC记录FK
        /// </summary>
        string FK { get; set; }
       /// <summary>
        /// 将2001-修改-配方数据关联绑定到2001-修改对应主表的【配方数据】绑定。
        /// </summary>
       bool PKBindMode { get; set; }
       /// <summary>
       /// Get-only in this contract, so callers can read it but only the implementing panel sets
       /// it. It is the only text member here for reporting a validation result.
       /// </summary>
       string ValidateMessage { get; }
        /// <summary>
        /// 数据初始化，第1次运行时，考虑如新增、修改的场景初始化。
        /// </summary>
        void InitData();
        /// <summary>
        /// 复制并粘贴之上记录，然后清空PK信息。主要用在“新增加按扭”功能
        /// </summary>
        void AddInit();
        /// <summary>
        /// 重新加载窗体数据，如绑定了与【东窗体记录】关联的数据
        /// </summary>
        void UpdateState();
        /// <summary>
        /// 清空
        /// </summary>
        void Clear();
        /// <summary>
        /// Returns only pass or fail. Any explanation for a failure has to come from
        /// ValidateMessage.
        /// </summary>
        bool Validate();
        /// <summary>
        /// 根据PK修改值进行窗体数据绑定
        /// </summary>
        /// <param name="Id"></param>
        void BindData(string Id);
       /// <summary>
       /// 根据PK修改值，重新加载数据（一般保存之后调用）
       /// </summary>
       void ReLoadData();
      
    }
}
