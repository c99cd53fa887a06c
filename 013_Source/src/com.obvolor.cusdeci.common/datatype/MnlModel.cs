/*
 * Three record classes each hold a fixed list of string fields and convert to and from one line of
 * '|'-separated text. Each string constructor splits its input on '|' and assigns the pieces by
 * position. ToString writes the fields back in that same order, each followed by '|', so its
 * output can be passed to the constructor again. Mnl_Ex_Rec and Mnl_Im_Rec have ten fields in
 * matching positions, and Mnl_Hd_Rec has twenty-seven. Parse errors are caught in the Mnl_Hd_Rec
 * and Mnl_Im_Rec constructors but not in the Mnl_Ex_Rec one.
 */
using System;

namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
    /// This item record has ten positional string fields. Its layout matches Mnl_Im_Rec field for
    /// field, with members prefixed e instead of i.
    /// </summary>
    public class Mnl_Ex_Rec
    {
        /// <summary>
        /// Each field defaults to "" rather than null, so a property returns "" before anything is
        /// assigned, and a default record's ToString is ten '|' characters.
        /// </summary>
        private string ex_Mark = "";//进出口标志
        private string emanual_No = "";//手册编号
        private string econtr_Item = "";//商品序号
        private string ecode_T = "";//货号
        private string eg_Name = "";//商品名称
        private string eg_Model = "";//规格型号
        private string eunit_Price = "";//单价
        private string eappr_Qty = "";//批准数量
        private string efact_Qty = "";//实际数量
        private string eunit_l = "";//计量单位

        public Mnl_Ex_Rec()
        { }
        /// <summary>
        /// Pieces 0 to 9 go to the fields in declaration order, and any pieces after index 9 are
        /// ignored. There is no try/catch here. A null argument throws NullReferenceException, and
        /// fewer than ten pieces throw IndexOutOfRangeException, so no object is produced.
        /// </summary>
        public Mnl_Ex_Rec(string strMnlExRec)
        {
            string strtemp = strMnlExRec;
            // Split keeps empty entries, so "a||c" gives three pieces with an empty middle one.
            // The trailing '|' that ToString writes adds one final empty piece, which no index
            // here reads.
            string[] strData = strtemp.Split(new char[] { '|' });
            ex_Mark = strData[0];
            emanual_No = strData[1];
            econtr_Item = strData[2];
            ecode_T = strData[3];
            eg_Name = strData[4];
            eg_Model = strData[5];
            eunit_Price = strData[6];
            eappr_Qty = strData[7];
            efact_Qty = strData[8];
            eunit_l = strData[9];
        }

        /// <summary>
        /// 进出口标志
        /// </summary>
        public string Ex_Mark
        {
            get { return ex_Mark; }
            set { ex_Mark = value; }
        }
        /// <summary>
        /// 手册编号
        /// </summary>
        public string Emanual_No
        {
            get { return emanual_No; }
            set { emanual_No = value; }
        }
        /// <summary>
        /// 商品序号
        /// </summary>
        public string Econtr_Item
        {
            get { return econtr_Item; }
            set { econtr_Item = value; }
        }
        /// <summary>
        /// 货号
        /// </summary>
        public string Ecode_T
        {
            get { return ecode_T; }
            set { ecode_T = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Eg_Name
        {
            get { return eg_Name; }
            set { eg_Name = value; }
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string Eg_Model
        {
            get { return eg_Model; }
            set { eg_Model = value; }
        }
        /// <summary>
        /// 单价
        /// </summary>
        public string Eunit_Price
        {
            get { return eunit_Price; }
            set { eunit_Price = value; }
        }
        /// <summary>
        /// 批准数量
        /// </summary>
        public string Eappr_Qty
        {
            get { return eappr_Qty; }
            set { eappr_Qty = value; }
        }
        /// <summary>
        /// 实际数量
        /// </summary>
        public string Efact_Qty
        {
            get { return efact_Qty; }
            set { efact_Qty = value; }
        }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Eunit_l
        {
            get { return eunit_l; }
            set { eunit_l = value; }
        }

        /// <summary>
        /// This writes the ten fields in constructor order, each followed by '|'. For example,
        /// Ex_Mark "E", Emanual_No "M01" and the rest empty give "E|M01|" followed by eight more
        /// '|'. A value that itself contains '|' splits into extra pieces when reparsed and shifts
        /// every later field.
        /// </summary>
        public override string ToString()
        {
            return this.ex_Mark + "|" + this.emanual_No + "|" + this.econtr_Item + "|" + this.ecode_T + "|" +
                this.eg_Name + "|" + this.eg_Model + "|" + this.eunit_Price + "|" + this.eappr_Qty + "|" +
                this.efact_Qty + "|" + this.eunit_l + "|";
        }
    }
    /// <summary>
    /// This header record has twenty-seven positional fields, indices 0 to 26. It is parsed and
    /// written the same way as the item records.
    /// </summary>
    public class Mnl_Hd_Rec
    {
        private string whead_Mark = "";//进出口标志
        private string wmanual_No = "";//手册编号
        private string wtrade_Co = "";//经营单位代码
        private string wTrade_Name = "";//经营单位名称
        private string wowner_Code = "";//加工单位代码
        private string wowner_Name = "";//加工单位名称
        private string wtrade_Mode = "";//贸易方式
        private string wcut_Mode = "";//征免性质
        private string wagree_No = "";//合同协议号
        private string wlicense_No = "";//生产许可证证书编号
        private string wappr_No = "";//批准证证书编号
        private string wcontr_In = "";//进口合同
        private string wcontr_Out = "";//出口合同
        private string wtrans_Mode = "";//成交方式
        private string win_Curr = "";//进口币制
        private string wex_Curr = "";//出口币制
        private string wexe_Mark = "";//手册状态
        private string win_Pnt = "";//进口口岸
        private string wex_Pnt = "";//出口口岸
        private string wtr_Pnt = "";//境内运至境外口岸
        private string wde_Pnt = "";//境外运抵境内口岸
        private string wi_Date = "";//进口日期
        private string we_Date = "";//出口日期
        private string wlimit_Date = "";//有效日期
        private string wclear_Date = "";//核销日期
        private string wclose_Date = "";//报核日期
        /// <summary>
        /// This is index 26, the last position read by the constructor and the last value written
        /// by ToString. A new field needs a matching position in both places.
        /// </summary>
        private string manualFile = "";//归档文件

        public Mnl_Hd_Rec()
        { }
        /// <summary>
        /// Parsing is wrapped in a catch-all. For a null input, Split throws, the exception is
        /// caught, and nothing is assigned. For a short input, fields up to the last available
        /// index take their pieces and the rest keep "". For example, "I|M01|T9" sets whead_Mark,
        /// wmanual_No and wtrade_Co, then index 3 throws and the exception is swallowed. The object
        /// gives no sign that parsing stopped early.
        /// </summary>
        public Mnl_Hd_Rec(string strMnlHdRec)
        {
            try
            {
                string strtemp = strMnlHdRec;
                // Empty pieces are kept, so a blank field in the middle still takes up its index
                // and every later field stays in place.
                string[] strData = strtemp.Split(new char[] { '|' });
                whead_Mark = strData[0];
                wmanual_No = strData[1];
                wtrade_Co = strData[2];
                wTrade_Name = strData[3];
                wowner_Code = strData[4];
                wowner_Name = strData[5];
                wtrade_Mode = strData[6];
                wcut_Mode = strData[7];
                wagree_No = strData[8];
                wlicense_No = strData[9];
                wappr_No = strData[10];
                wcontr_In = strData[11];
                wcontr_Out = strData[12];
                wtrans_Mode = strData[13];
                win_Curr = strData[14];
                wex_Curr = strData[15];
                wexe_Mark = strData[16];
                win_Pnt = strData[17];
                wex_Pnt = strData[18];
                wtr_Pnt = strData[19];
                wde_Pnt = strData[20];
                wi_Date = strData[21];
                we_Date = strData[22];
                wlimit_Date = strData[23];
                wclear_Date = strData[24];
                wclose_Date = strData[25];
                manualFile = strData[26];
            }
            catch
            { }
        }
        /// <summary>
        /// 进出口标志
        /// </summary>
        public string Whead_Mark
        {
            get { return whead_Mark; }
            set { whead_Mark = value; }
        }
        /// <summary>
        /// 手册编号
        /// </summary>
        public string Wmanual_No
        {
            get { return wmanual_No; }
            set { wmanual_No = value; }
        }
        /// <summary>
        /// 经营单位代码
        /// </summary>
        public string Wtrade_Co
        {
            get { return wtrade_Co; }
            set { wtrade_Co = value; }
        }
        /// <summary>
        /// 经营单位名称
        /// </summary>
        public string WTrade_Name
        {
            get { return wTrade_Name; }
            set { wTrade_Name = value; }
        }
        /// <summary>
        /// 加工单位代码
        /// </summary>
        public string Wowner_Code
        {
            get { return wowner_Code; }
            set { wowner_Code = value; }
        }
        /// <summary>
        /// 加工单位名称
        /// </summary>
        public string Wowner_Name
        {
            get { return wowner_Name; }
            set { wowner_Name = value; }
        }
        /// <summary>
        /// 贸易方式
        /// </summary>
        public string Wtrade_Mode
        {
            get { return wtrade_Mode; }
            set { wtrade_Mode = value; }
        }
        /// <summary>
        /// 征免性质
        /// </summary>
        public string Wcut_Mode
        {
            get { return wcut_Mode; }
            set { wcut_Mode = value; }
        }
        /// <summary>
        /// 合同协议号
        /// </summary>
        public string Wagree_No
        {
            get { return wagree_No; }
            set { wagree_No = value; }
        }
        /// <summary>
        /// 生产许可证证书编号
        /// </summary>
        public string Wlicense_No
        {
            get { return wlicense_No; }
            set { wlicense_No = value; }
        }
        /// <summary>
        /// 批准证证书编号
        /// </summary>
        public string Wappr_No
        {
            get { return wappr_No; }
            set { wappr_No = value; }
        }
        /// <summary>
        /// 进口合同
        /// </summary>
        public string Wcontr_In
        {
            get { return wcontr_In; }
            set { wcontr_In = value; }
        }
        /// <summary>
        /// 出口合同
        /// </summary>
        public string Wcontr_Out
        {
            get { return wcontr_Out; }
            set { wcontr_Out = value; }
        }
        /// <summary>
        /// 成交方式
        /// </summary>
        public string Wtrans_Mode
        {
            get { return wtrans_Mode; }
            set { wtrans_Mode = value; }
        }
        /// <summary>
        /// 进口币制
        /// </summary>
        public string Win_Curr
        {
            get { return win_Curr; }
            set { win_Curr = value; }
        }
        /// <summary>
        /// 出口币制
        /// </summary>
        public string Wex_Curr
        {
            get { return wex_Curr; }
            set { wex_Curr = value; }
        }
        /// <summary>
        /// 手册状态
        /// </summary>
        public string Wexe_Mark
        {
            get { return wexe_Mark; }
            set { wexe_Mark = value; }
        }
        /// <summary>
        /// 进口口岸
        /// </summary>
        public string Win_Pnt
        {
            get { return win_Pnt; }
            set { win_Pnt = value; }
        }
        /// <summary>
        /// 出口口岸
        /// </summary>
        public string Wex_Pnt
        {
            get { return wex_Pnt; }
            set { wex_Pnt = value; }
        }
        /// <summary>
        /// 境内运至境外口岸
        /// </summary>
        public string Wtr_Pnt
        {
            get { return wtr_Pnt; }
            set { wtr_Pnt = value; }
        }
        /// <summary>
        /// 境外运抵境内口岸
        /// </summary>
        public string Wde_Pnt
        {
            get { return wde_Pnt; }
            set { wde_Pnt = value; }
        }
        /// <summary>
        /// 进口日期
        /// </summary>
        public string Wi_Date
        {
            get { return wi_Date; }
            set { wi_Date = value; }
        }
        /// <summary>
        /// 出口日期
        /// </summary>
        public string We_Date
        {
            get { return we_Date; }
            set { we_Date = value; }
        }
        /// <summary>
        /// 有效日期
        /// </summary>
        public string Wlimit_Date
        {
            get { return wlimit_Date; }
            set { wlimit_Date = value; }
        }
        /// <summary>
        /// 核销日期
        /// </summary>
        public string Wclear_Date
        {
            get { return wclear_Date; }
            set { wclear_Date = value; }
        }
        /// <summary>
        /// 报核日期
        /// </summary>
        public string Wclose_Date
        {
            get { return wclose_Date; }
            set { wclose_Date = value; }
        }
        /// <summary>
        /// 归档文件
        /// </summary>
        public string ManualFile
        {
            get { return manualFile; }
            set { manualFile = value; }
        }

        /// <summary>
        /// This emits the fields in the same index order the string constructor reads, each
        /// followed by '|'. An untouched default record produces twenty-seven '|' characters, and
        /// reparsing that string gives all-empty fields.
        /// </summary>
        public override string ToString()
        {
            return this.whead_Mark + "|" + this.wmanual_No + "|" + this.wtrade_Co + "|" + this.wTrade_Name + "|" +
                this.wowner_Code + "|" + this.wowner_Name + "|" + this.wtrade_Mode + "|" + this.wcut_Mode + "|" +
                this.wagree_No + "|" + this.wlicense_No + "|" + this.wappr_No + "|" + this.wcontr_In + "|" +
                this.wcontr_Out + "|" + this.wtrans_Mode + "|" + this.win_Curr + "|" + this.wex_Curr + "|" +
                this.wexe_Mark + "|" + this.win_Pnt + "|" + this.wex_Pnt + "|" + this.wtr_Pnt + "|" +
                this.wde_Pnt + "|" + this.wi_Date + "|" + this.we_Date + "|" + this.wlimit_Date + "|" +
                this.wclear_Date + "|" + this.wclose_Date + "|" + this.manualFile + "|";
        }
    }
    /// <summary>
    /// This record has the same ten-field layout and order as Mnl_Ex_Rec, with members prefixed i.
    /// Unlike in Mnl_Ex_Rec, its string constructor swallows parse errors.
    /// </summary>
    public class Mnl_Im_Rec
    {
        private string ix_Mark = "";//进出口标志
        private string imanual_No = "";//手册编号
        private string icontr_Item = "";//商品序号
        private string icode_T = "";//货号
        private string ig_Name = "";//商品名称
        private string ig_Model = "";//规格型号
        private string iunit_Price = "";//单价
        private string iappr_Qty = "";//批准数量
        private string ifact_Qty = "";//实际数量
        private string iunit_l = "";//计量单位

        public Mnl_Im_Rec()
        { }
        /// <summary>
        /// As in Mnl_Hd_Rec, a short or null input does not throw. Fields before the first missing
        /// index are filled and the rest stay "". For example, input "I|M01" sets ix_Mark and
        /// imanual_No only.
        /// </summary>
        public Mnl_Im_Rec(string strMnlImRec)
        {
            try
            {
                string strtemp = strMnlImRec;
                // Ten pieces are needed. A ToString output gives eleven, and the last one is empty
                // and ignored.
                string[] strData = strtemp.Split(new char[] { '|' });
                ix_Mark = strData[0];
                imanual_No = strData[1];
                icontr_Item = strData[2];
                icode_T = strData[3];
                ig_Name = strData[4];
                ig_Model = strData[5];
                iunit_Price = strData[6];
                iappr_Qty = strData[7];
                ifact_Qty = strData[8];
                iunit_l = strData[9];
            }
            catch
            { }
        }

        /// <summary>
        /// 进出口标志
        /// </summary>
        public string Ix_Mark
        {
            get { return ix_Mark; }
            set { ix_Mark = value; }
        }
        /// <summary>
        /// 手册编号
        /// </summary>
        public string Imanual_No
        {
            get { return imanual_No; }
            set { imanual_No = value; }
        }
        /// <summary>
        /// 商品序号
        /// </summary>
        public string Icontr_Item
        {
            get { return icontr_Item; }
            set { icontr_Item = value; }
        }
        /// <summary>
        /// 货号
        /// </summary>
        public string Icode_T
        {
            get { return icode_T; }
            set { icode_T = value; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string Ig_Name
        {
            get { return ig_Name; }
            set { ig_Name = value; }
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string Ig_Model
        {
            get { return ig_Model; }
            set { ig_Model = value; }
        }
        /// <summary>
        /// 单价
        /// </summary>
        public string Iunit_Price
        {
            get { return iunit_Price; }
            set { iunit_Price = value; }
        }
        /// <summary>
        /// 批准数量
        /// </summary>
        public string Iappr_Qty
        {
            get { return iappr_Qty; }
            set { iappr_Qty = value; }
        }
        /// <summary>
        /// 实际数量
        /// </summary>
        public string Ifact_Qty
        {
            get { return ifact_Qty; }
            set { ifact_Qty = value; }
        }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Iunit_l
        {
            get { return iunit_l; }
            set { iunit_l = value; }
        }
        /// <summary>
        /// This mirrors Mnl_Ex_Rec.ToString with the same ten positions. As a result, a string from
        /// either class can be read by the other class's string constructor, and each value lands
        /// in the matching field.
        /// </summary>
        public override string ToString()
        {
            return this.ix_Mark + "|" + this.imanual_No + "|" + this.icontr_Item + "|" + this.icode_T + "|" +
                this.ig_Name + "|" + this.ig_Model + "|" + this.iunit_Price + "|" + this.iappr_Qty + "|" +
                this.ifact_Qty + "|" + this.iunit_l + "|";
        }
    }
}
