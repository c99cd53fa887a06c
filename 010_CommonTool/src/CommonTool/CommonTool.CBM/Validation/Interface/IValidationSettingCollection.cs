/*
 * Contract pairing a collection of rule models with a string settings path; both properties can be
 * read and replaced.
 */
using com.obvolor.CALVORIX.CommonTool.Model;
namespace com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef
{
    public interface IValidationSettingCollection
    {
        RuleModelCollection SettingList
        {
            get;
            set;
        }
        string SettingsPath
        {
            get;
            set;
        }
    }
}
