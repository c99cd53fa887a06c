/*
 * Contract for a validation parameter: a replaceable settings collection plus a read-only settings
 * file name.
 */
using com.obvolor.CALVORIX.CommonTool.Model;
namespace com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef
{
    public interface IParam
    {
        IValidationSettingCollection Settings
        {
            set;
            get;
        }
        string SettingFileName
        {
            get;
        }
    }
}
