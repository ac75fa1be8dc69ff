using Bo.Common;

namespace Bo.Forms.Common {
    /// <summary>
    /// 模块权限信息
    /// </summary>
    public class RightInfo : IRight {
    }
}
