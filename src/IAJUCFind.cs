using System.Collections.Generic;
using System.ComponentModel;
using EvnoLix.Common.SRV;
using System.Data;

namespace Base.Forms {
    /// <summary>
    /// 查询面板的功能定义
    /// </summary>
    public interface IAJUCFind {
        /// <summary>
        /// UC名称
        /// </summary>
        string FindName { get; set; }
        /// <summary>
        /// 查询字段说明，格式为大写
        ///  "Lot_Body,Lot_Lot,Lot_Lot,Vcp2_GValue,PR2_PrCode , Fc_QmFc, Fc_LnFc, Fc_QcFc, Fc_CpkFc, Fc_PpkFc, Fc_LSL, Fc_USL"
        /// </summary>
        string FindFields { get; set; }
        /// <summary>
        /// 基础数据初期化,仅仅执行一次。一般可对UC本地数据初期化
        /// </summary>
        void InitData();
        /// <summary>
        /// 触发父UC的查询功能时候，返回此数据
        /// </summary>
        [Description("查询附加条件")]
        List<FindEntity> AddWhere { get; }
        /// <summary>
        /// 启动查询
        /// </summary>
        void DoSearch();
        /// <summary>
        /// 需要查询窗体实现
        /// </summary>
        /// <param name="dt"></param>
        void DoExportExcel(DataTable dt);
         /// <summary>
         /// Settable by the host panel. This contract gives no format or meaning for the value, so
         /// implementers should not rely on any particular content.
         /// </summary>
         string CommandId { get; set; }

    }
}
