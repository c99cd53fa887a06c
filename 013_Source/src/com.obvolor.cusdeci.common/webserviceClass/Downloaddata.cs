using System.Xml;
using System.Xml.Serialization;

namespace com.obvolor.cusdeci.common.datatype
{
    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DownEmsDataRequest
    {
        public string ManulaNo;
        public string DownType;
        public string TradeCode;
        public string IcCode;
        public int GNo;
        public string CertNo;
        public string QuestTime;
        public string SignData;
    }

    [XmlRootAttribute(Namespace="", IsNullable=false)]
    public class DownEmsDataResponse
    {
        public PtsEmsHead PtsEmsHead;
        [XmlArrayItemAttribute(IsNullable = false)]
        public PtsEmsList[] PtsEmsImgLists;
        [XmlArrayItemAttribute(IsNullable = false)]
        public PtsEmsList[] PtsEmsExgLists;
    }
    /// <summary>
    /// 电子底账表头备案信息
    /// </summary>
    public class PtsEmsHead
    {
        public string TradeCode;//企业编码
        public string OwnerType;//企业类型
        public string TradeName;//企业名称
        public string DistrictCode;//主管海关
        public string OwnerCode;//加工企业代码
        public string OwnerName;//加工企业名称
        public string TradeMode;//贸易方式
        public string TradeCountry;//贸易国
        public string ContrIn;//进口合同
        public string ContrOut;//出口合同
        public string CutMode;//征免性质
    }

    /// <summary>
    /// 商品信息及监管信息
    /// </summary>
    public class PtsEmsList
    {
        public string TradeCode;//企业编码
        public string CopEmsNo;//合同协议号
        public string TimeStamp;//变更时间戳
        public int ModifyTimes;//变更次数
        public int GNo;//商品项号
        public string CopGNo;//境外企业商品料号
        public string CodeT;//商品货号
        public string CodeS;//商品料(编)号(**废除**)
        public string ClassMark;//类别标记
        public string GName;//商品名称
        public string GModel;//规格型号(**废除**)
        public string Unit;//海关计量(**废除**)
        public string Unit1;//申报计量单位
        public string Unit2;//第二计量单位
        public string CountryCode;//国别
        public string SourceMark;//产地(原材料)
        public decimal DecPrice;//申报单价
        public string Curr;//币制
        public decimal DecPriceRmb;//申报单价折美元
        public decimal Factor1;//申报计量单位转换系数
        public decimal Factor2;//第二计量单位转换系数
        public decimal FactorWt;//重量折算系数(**废除**)
        public decimal FactorRate;//单耗(加工费折算率)
        public decimal Qty;//申报数量
        public decimal MaxQty;//最大(累计)核扣量
        public decimal FirstQty;//首次核扣/设备进口日期
        public string IEType;//进出口类型
        public int UseType;//使用类型
        public string Note1;//备用1
        public string Note2;//备用2
        public string Note;//备注
        public string ModifyMark;//变更标记
        public decimal ApprAmt;//已核注数量即报核(出)数量
        public decimal WorkPay;//加工费
        public string CurrWork;//加工费币制
        public string EmsNo;//账册或手册编号
        public string DutyMode;//计免税方式
        public decimal DutyRate;//完税价格
        [XmlElement(IsNullable = true)]
        public string MrGNo;//料件序号（料件序号字段仅成品对应料件指向内容）
    }

}
