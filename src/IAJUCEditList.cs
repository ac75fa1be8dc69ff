using System.Collections.Generic;
using EvnoLix.Common.DMN;

namespace Base.Forms {
    /// <summary>
    /// 继承集合编辑
    /// </summary>
    public interface IAJUCEditList : IAJUCEditBase {
      //数据存储
      List<DMNBase> GetList();
    }
}
