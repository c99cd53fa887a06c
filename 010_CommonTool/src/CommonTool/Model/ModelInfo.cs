/*
 * Data types shared by the validation code. `ResultInfo` is a list of `Result` error entries
 * tagged with the group of the rule that produced them. `RuleModel` holds one rule's settings, and
 * `RuleModelCollection` holds several. `TxtReader` pairs an ID with an `ITxtValue` reader, and
 * `TxtReaderCollection` holds readers. The collections extend `ArrayList` and add a string indexer
 * that searches linearly, returning the first match or null.
 */
using System.Collections;

using com.obvolor.CALVORIX.CommonTool.InterfaceDef;

namespace com.obvolor.CALVORIX.CommonTool.Model
{
    /// <summary>
    /// 返回信息的集合
    /// </summary>
    public class ResultInfo : System.Collections.ArrayList
    {
        /// <summary>
        /// Filled from the rule's settings by `DefaultCheckResult`; it stays empty when no setting
        /// matches the rule.
        /// </summary>
        private string m_strGroup = "";
        public ResultInfo()
        {
        }
        /// <summary>
        /// Hides `ArrayList`'s indexer with a typed, protected one that never throws on range: with
        /// two items, index 2 or -1 gives null, and a non-`Result` element also gives null through
        /// the `as` cast.
        /// </summary>
        protected new Result this[int index]
        {
            get
            {
                if((this.Count >= (index+1)) && (index >=0))
                {
                    return base[index] as Result;
                }
                return null;
            }
        }
        /// <summary>
        /// 所属规则的组
        /// </summary>
        public string Group
        {
            get
            {
                return this.m_strGroup;
            }
            set
            {
                this.m_strGroup = value;
            }
        }
    }
    /// <summary>
    /// 每个返回信息项
    /// </summary>
    public class Result
    {
        /// <summary>
        /// 错误代号
        /// </summary>
        public string ErrorCode = "";

        /// <summary>
        /// 错误描述
        /// </summary>
        public string ErrorMsg = "";

        public Result()
        {
        }
    }

    /// <summary>
    /// 规则配置实体集合
    /// </summary>
    public class RuleModelCollection : ArrayList
    {
        public RuleModelCollection()
        {
        }
        /// <summary>
        /// 通过规则ID查找规则配置实体
        /// </summary>
        /// <returns></returns>
        public RuleModel this[string RuleID]
        {
            get
            {
                // `foreach` casts every element to `RuleModel`, so any other element type throws
                // `InvalidCastException`; with duplicate IDs the earliest added entry wins.
                foreach (RuleModel series in this)
                {
                    if (series.RuleID == RuleID)
                    {
                        return series;
                    }
                }
                return null;
            }
        }
    }
    /// <summary>
    /// 规则配置实体对象
    /// </summary>
    /// 对于系统规则的配置文件而言，一个此对象，对应一个系统规则设置项目
    public class RuleModel
    {
        /// <summary>
        /// ID
        /// </summary>
         public string RuleID = "";
        /// <summary>
        /// 描述
        /// </summary>
         public string Desc = "";
        /// <summary>
        /// 组
        /// </summary>
         public string Group = "";
        /// <summary>
        /// 最大长度
        /// </summary>
         public string MaxLength = "";
        /// <summary>
        /// 最小长度
        /// </summary>
         public string MinLength = "";
        /// <summary>
        /// 正则表达式
        /// </summary>
         public string Regex = "";
        /// <summary>
        /// 是否必输
        /// </summary>
         public string IsDemanded = "";
        /// <summary>
        /// 每个项目对应的配置项
        /// </summary>
        public ArrayList ErrList = new ArrayList();

        /// <summary>
        /// The defaults make a rule with no settings accept empty input, because `IsDemanded` is
        /// "0", and they give it no length or pattern limits, because those fields are empty
        /// strings.
        /// </summary>
        public RuleModel()
        {
            RuleID = "";
            Desc = "";
            Group = "";
            MaxLength = "";
            MinLength = "";
            Regex = "";
            IsDemanded = "0";
            ErrList = new ArrayList();
            // Four {code, message} pairs are pre-filled so that `DefaultCheckResult.AddError` can
            // index slots 0 to 3 even when the settings supply no error entries.
            for (int k = 0; k < 4; k++)
            {
                this.ErrList.Add(new string[] { "", "" });
            }
        }
    }

    /// <summary>
    /// TxtReader的集合，使用继承实现
    /// </summary>
    public class TxtReaderCollection : ArrayList
    {
        public TxtReaderCollection()
        {
        }
        /// <summary>
        /// 通过ReaderID查找TxtReader实例
        /// </summary>
        /// <returns></returns>
        public TxtReader this[string ReaderID]
        {
            get
            {
                // As with rules, the first reader with a matching ID wins, and null is returned
                // when none matches.
                foreach (TxtReader series in this)
                {
                    if (series.ReaderID == ReaderID)
                    {
                        return series;
                    }
                }
                return null;
            }
        }
    }
    /// <summary>
    /// TxtReader的实例
    /// </summary>
    public class TxtReader
    {
        private string m_strReaderID = "";
        private ITxtValue m_objITxtValue = null;

        /// <summary>
        /// ID
        /// </summary>
        public string ReaderID
        {
            get
            {
                return this.m_strReaderID;
            }
            set
            {
                this.m_strReaderID =value;
            }
        }

        /// <summary>
        /// 读取器
        /// </summary>
        public ITxtValue Reader
        {
            get
            {
                return this.m_objITxtValue ;
            }
            set
            {
                this.m_objITxtValue = value;
            }
        }


    }
}
