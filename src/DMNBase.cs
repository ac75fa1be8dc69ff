namespace EvnoLix.Common.DMN {
    /// <summary>
    /// 数据记录基类
    /// </summary>
    public class DMNBase {
    }
}
