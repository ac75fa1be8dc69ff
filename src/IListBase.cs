using System.Collections.Generic;
using EvnoLix.Common.SRV;
using MelreNo.Forms.Common;

namespace Base.Forms {
    /// <summary>
    /// LIST的视图
    /// 统一了‘权限’管理
    /// </summary>
    public interface IListBase : IAjFormDoc, IAjGridSelect, IListSelect, IAjFormBase{
        /// <summary>
        /// 数据归属，如当前窗体展示的数据是某张表,如Table_Name，而Table_Name表中属于某个BaseForm
        /// </summary>
        string FK { get; set; }
        /// <summary>
        /// 搜索附加条件，SearchToolStripButton，为用户单击按钮查询时候的附加条件；为空时，默认查询全部
        /// </summary>
        List<FindEntity> AddWhereList { get; }
        /// <summary>
        /// 数据加载
        /// </summary>
        /// <param name="tableName">窗体显示的表格</param>
        void LoadData(string tableName);
        /// <summary>
        /// 数据加载
        /// </summary>
        /// <param name="tableName">窗体显示的表格</param>
        /// <param name="fkName">数据来源的关联表名称</param>
        /// <param name="fkValue">数据来源的关联表某行的PK值</param>
        void LoadData(string tableName,string fkName,string fkValue);
        /// <summary>
        /// 配置文件参数名称
        /// </summary>
        string FindName { get; set; }
    }
}
