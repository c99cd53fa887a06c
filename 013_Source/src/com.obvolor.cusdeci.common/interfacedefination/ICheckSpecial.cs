using System.Collections;
using System.Xml;

namespace com.obvolor.cusdeci.common.interfacedefination
{
    /// <summary>
    /// ICheckSpecial 特殊检查
    /// </summary>
    public interface ICheckSpecial : IValidatingRule
    {

        /// <summary>
        /// 对预录入的数据进行特殊检查。
        /// </summary>
        /// <param name="xmlDoc">
        /// 需要检查的预录入数据的Xml格式
        /// </param>
        /// <returns>
        /// ArrayList - 检查结果
        /// </returns>
        System.Collections.ArrayList Check(XmlDocument xmlDoc);
    }
}
