using Bo.Common;
using Bo.Forms.Common;
using Base;
namespace Base.Forms
{
    /// <summary>
    /// 接口限制文档的标识符名称等<para/>
    /// 是模块和Doc的通信中心<para/>
    /// 显示文档一定能够知道自己的标识符
    /// </summary>
    public interface IAjFormDoc
    {
        /// <summary>
        /// 文档标题，每个文档对应自己独有的模块、或是自己独用的标识符
        /// 通过Title可得到标识符
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// 初始化文档数据
        /// </summary>
        void InitData();

        /// <summary>
        /// 显示文档：不限制如何显示
        /// </summary>
        void ShowDoc(); 

        /// <summary>
        /// 更新文档数据：将文档数据更新为当前数据库的数据，根据情况处理
        /// </summary>
        void UpdateData();

        /// <summary>
        /// 当前权限
        /// </summary>
        IRight RightInfo { get; }

        /// <summary>
        /// 当前模块
        /// </summary>
        RightInfo CurrentModule { get; set; }
    }
}
