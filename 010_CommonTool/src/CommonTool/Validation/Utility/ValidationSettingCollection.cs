/*
 * Loads validation rules from an XML settings file into a RuleModelCollection. Init takes the file
 * path from the supplied IParam and rebuilds the list, so SettingList holds the read rules only
 * after Init has run. Each Rule element becomes one RuleModel holding its text fields and four
 * error code/description pairs. Rules that cannot be read are skipped, and a SettingException is
 * raised after all readable rules have been added.
 */
using System;
using System.Xml;
using System.IO;

using com.obvolor.CALVORIX.CommonTool.Validation.Interfacedef;
using com.obvolor.CALVORIX.CommonTool.Model;
using com.obvolor.CALVORIX.CommonTool.Validation.Utility.Log;

namespace com.obvolor.CALVORIX.CommonTool.Validation.Utility
{
    /// <summary>
    /// 校验设置集合
    /// 默认的校验集合，用户可以根据接口定义IValidationSettingCollection，实现其他的校验器
    /// </summary>
    public class ValidationSettingCollection : IValidationSettingCollection
    {
        /// <summary>
        /// Parameter object kept from the last Init call; the settings path is read from it.
        /// </summary>
        private IParam m_objParam = null;
        private string m_strSettingsPath = "";

        /// <summary>
        /// Replaced by a new collection on every Init, so a list assigned through SettingList
        /// before Init is discarded.
        /// </summary>
        RuleModelCollection m_objSettingList = new RuleModelCollection();

        public ValidationSettingCollection()
        {
        }

        #region IValidationSettingCollection 成员
        /// <summary>
        /// 返回设置列表
        /// </summary>
        public RuleModelCollection SettingList
        {
            get
            {
                return this.m_objSettingList;
            }
            set
            {
                this.m_objSettingList = value;
            }
        }
        /// <summary>
        /// 设置路径
        /// </summary>
        public string SettingsPath
        {
            get
            {
                return this.m_strSettingsPath;
            }
            set
            {
                this.m_strSettingsPath = value;
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="Param"></param>
        public void Init(IParam Param)
        {
            // Param is dereferenced directly, so it must not be null.
            this.m_objParam = Param;
            this.m_strSettingsPath = this.m_objParam.SettingFileName;
            this.InnerInit();
        }
        #endregion

        /// <summary>
        /// 内部初始化
        /// </summary>
        private void InnerInit()
        {
            // A fresh collection keeps repeated Init calls from accumulating rules from earlier
            // reads.
            this.m_objSettingList = new RuleModelCollection();
            this.ReadSetting();

        }
        private void ReadSetting()
        {
            XmlDocument objXmlDocument = new XmlDocument();
            // Any failure to find or load the file surfaces as a SettingException with code S001;
            // other exceptions, such as malformed XML, are wrapped with their message.
            try
            {
                if (!File.Exists(this.m_strSettingsPath))
                {
                    throw new SettingException(Check4NetErrorCode.S001, "配置文件不存在！");
                }
                objXmlDocument = new XmlDocument();
                // With no resolver, external resources such as DTDs referenced by the file are not
                // fetched.
                objXmlDocument.XmlResolver = null;
                objXmlDocument.Load(this.m_strSettingsPath);
            }
            catch (SettingException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new SettingException(Check4NetErrorCode.S001, ex.Message);
            }
            XmlElement rootElemt = objXmlDocument.DocumentElement;
            // Holds the read error so the loop can keep reading later rules instead of stopping at
            // the first bad one.
            SettingException exe = null;
            foreach (XmlElement element in rootElemt.SelectNodes("Rule"))
            {
                RuleModel model = new RuleModel();
                try
                {
                    // A missing child element makes SelectSingleNode return null, the dereference
                    // throws, and the catch below skips the whole rule.
                    model.RuleID = element.SelectSingleNode("ID").InnerText;
                    model.Group = element.SelectSingleNode("Group").InnerText;
                    model.Desc = element.SelectSingleNode("DESC").InnerText;
                    model.Regex = element.SelectSingleNode("Regex").InnerText;
                    model.MinLength = element.SelectSingleNode("MinLength").InnerText;
                    model.MaxLength = element.SelectSingleNode("MaxLength").InnerText;
                    model.IsDemanded = element.SelectSingleNode("IsDemanded").InnerText;


                    XmlElement objErrorElements = null;
                    // Entries go in a fixed order of MaxLength, MinLength, IsDemanded, Regex, each
                    // as {ErrorCode, Desc}; an absent attribute gives an empty string.
                    model.ErrList.Clear();
                    objErrorElements = element.SelectSingleNode("MaxLength") as XmlElement;
                    model.ErrList.Add(new string[] {objErrorElements.GetAttribute("ErrorCode")
                            , objErrorElements.GetAttribute("Desc") });

                    objErrorElements = element.SelectSingleNode("MinLength") as XmlElement;
                    model.ErrList.Add(new string[] {objErrorElements.GetAttribute("ErrorCode")
                            , objErrorElements.GetAttribute("Desc") });

                    objErrorElements = element.SelectSingleNode("IsDemanded") as XmlElement;
                    model.ErrList.Add(new string[] {objErrorElements.GetAttribute("ErrorCode")
                           , objErrorElements.GetAttribute("Desc") });

                    objErrorElements = element.SelectSingleNode("Regex") as XmlElement;
                    model.ErrList.Add(new string[] {objErrorElements.GetAttribute("ErrorCode")
                            , objErrorElements.GetAttribute("Desc") });

                }
                catch
                {
                    // Reached only for a rule that failed; the rules before and after it are still
                    // added.
                    exe = new SettingException(Check4NetErrorCode.S001, "配置文件格式错误");
                    continue;
                }
                this.m_objSettingList.Add(model);
            }
            // Rules read successfully stay in SettingList even when this is thrown. For example,
            // with three rules where the second lacks Regex, two are added and then the exception
            // is raised.
            if (exe != null)
            {
                throw exe;
            }
        }
    }
}
