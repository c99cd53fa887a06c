/*
 * Fetches one manual's contract record from a remote contract-download web service and flattens it
 * into the local record types Mnl_Hd_Rec, Mnl_Im_Rec and Mnl_Ex_Rec. Init stores the shared
 * IInitParameter, and both GetMnlHead overloads read the service address and the log handler
 * through it, so Init has to run first. Each overload builds a service proxy and makes one
 * getContractFile call. It then copies every non-null header field and each import and export
 * line, and returns the three results in a three-slot object array. Any failure on the way
 * surfaces as a CusdeciException with the MNL_SERVICE_NETWORK_FAIL code.
 */
using System;
using com.obvolor.cusdeci.ParameterManager.ContractDownService;
using com.obvolor.cusdeci.common.datatype;
using com.obvolor.cusdeci.common.interfacedefination;
using com.obvolor.cusdeci.common.log;


namespace com.obvolor.cusdeci.ParameterManager
{
    /// <summary>
    /// Each GetMnlHead call creates its own service proxy, so the only state kept between calls is
    /// the parameter object set by Init.
    /// </summary>
    public class ContractDownClient
    { 
        /// <summary>
        /// Set only by Init and null until then; a GetMnlHead call before Init fails while reading
        /// the service address.
        /// </summary>
        private IInitParameter m_objPara;

        /// <summary>
        /// Returns {header, import lines, export lines}: slot 0 is always a Mnl_Hd_Rec, and slots 1
        /// and 2 are arrays sized to the reply's lists, or null when the reply has no list. This
        /// overload passes "" as the second argument of getContractFile and has no explicit test
        /// for a null reply. A null reply fails at the first field read, and the outer catch turns
        /// that into the same network-failure exception.
        /// </summary>
        public object[] GetMnlHead(string ID)
        {
            GccContractForWS gccContractForWS = null;
            object[] resulHead = new object[3];
            Mnl_Hd_Rec hd = new Mnl_Hd_Rec();
            Mnl_Im_Rec[] im = null;
            Mnl_Ex_Rec[] ex = null;
            try
            {
                ContractDownService.ContractDownService contractDownService = null;
                // The endpoint comes from the DefaultDataIP system option, read on every call
                // rather than stored in this class.
                string gccContractForWSURL = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
                try
                {
                    contractDownService = new ContractDownService.ContractDownService(gccContractForWSURL);
                    
                    gccContractForWS = contractDownService.getContractFile(ID,"");
                }
                catch (Exception)
                {
                    // Connection and service errors are reported with a fixed user message, and
                    // the caught exception is not passed to the new one.
                    throw new CusdeciException(ErrorCode.MNL_SERVICE_NETWORK_FAIL, "通关平台服务器停止,请稍后再试", m_objPara.SystemService.GetUtilityHandler().GetLogHandler() );
                }
                // The marker strings "/hd/", "/im/" and "/ex/" are set on every record, whatever
                // the reply contains.
                hd.Whead_Mark = "/hd/";
                // A field is copied only when the reply has it, so a missing value leaves whatever
                // default Mnl_Hd_Rec gives that property instead of writing null.
                if (gccContractForWS.manualNo != null)
                { hd.Wmanual_No = gccContractForWS.manualNo; }
                if (gccContractForWS.tradeNo != null)
                { hd.Wtrade_Co = gccContractForWS.tradeNo; }
                if (gccContractForWS.tradeName != null)
                { hd.WTrade_Name = gccContractForWS.tradeName; }
                if (gccContractForWS.ownerCode != null)
                { hd.Wowner_Code = gccContractForWS.ownerCode; }
                if (gccContractForWS.ownerName != null)
                { hd.Wowner_Name = gccContractForWS.ownerName; }
                // Trade mode, cut mode, transport mode and both currencies arrive as nested
                // objects. Only their code member (tradeMode, cutMode, transMode, currCode) is
                // kept, and a null nested object leaves the header property untouched.
                if (gccContractForWS.tradeMode != null)
                { hd.Wtrade_Mode = gccContractForWS.tradeMode.tradeMode ; }
                if (gccContractForWS.cutMode!=null)
                { hd.Wcut_Mode = gccContractForWS.cutMode.cutMode ; }
                if (gccContractForWS.agreeNo != null)
                { hd.Wagree_No = gccContractForWS.agreeNo; }
                if (gccContractForWS.licenseNo != null)
                { hd.Wlicense_No = gccContractForWS.licenseNo; }
                if (gccContractForWS.apprNo != null)
                { hd.Wappr_No = gccContractForWS.apprNo; }
                if (gccContractForWS.contrIn != null)
                { hd.Wcontr_In = gccContractForWS.contrIn; }
                if (gccContractForWS.contrOut != null)
                { hd.Wcontr_Out = gccContractForWS.contrOut; }
                if (gccContractForWS.transMode != null)
                { hd.Wtrans_Mode = gccContractForWS.transMode.transMode; }
                if (gccContractForWS.inCurr != null)
                { hd.Win_Curr = gccContractForWS.inCurr.currCode; }
                if (gccContractForWS.exCurr != null)
                { hd.Wex_Curr = gccContractForWS.exCurr.currCode; }
                if (gccContractForWS.exeMark != null)
                { hd.Wexe_Mark = gccContractForWS.exeMark; }
                if (gccContractForWS.inPNT != null)
                { hd.Win_Pnt = gccContractForWS.inPNT; }
                if (gccContractForWS.exPNT != null)
                { hd.Wex_Pnt = gccContractForWS.exPNT; }
                if (gccContractForWS.trPNT != null)
                { hd.Wtr_Pnt = gccContractForWS.trPNT; }
                if (gccContractForWS.dePNT != null)
                { hd.Wde_Pnt = gccContractForWS.dePNT; }
                if (gccContractForWS.limitDate != null)
                { hd.Wlimit_Date = gccContractForWS.limitDate; }
                if (gccContractForWS.clearDate != null)
                { hd.Wclear_Date = gccContractForWS.clearDate; }
                if (gccContractForWS.closeDate != null)
                { hd.Wclose_Date = gccContractForWS.closeDate; }
                if (gccContractForWS.manualFile != null)
                { hd.ManualFile = gccContractForWS.manualFile; }
                // i indexes the target array in step with the foreach, which gives no position of
                // its own; it is reset to 0 before the export loop.
                int i = 0;
                if (gccContractForWS.arrContractIn != null)
                {
                    // The array length equals the source list: with 3 incoming lines the loop
                    // fills im[0] to im[2], and an empty source list yields an empty, non-null
                    // array.
                    im = new Mnl_Im_Rec[gccContractForWS.arrContractIn.Length];
                    foreach (GccContractIn gccContractIn in gccContractForWS.arrContractIn)
                    {
                        im[i] = new Mnl_Im_Rec();

                        im[i].Ix_Mark = "/im/";
                        if (gccContractIn.manualCode != null)
                        { im[i].Imanual_No = gccContractIn.manualCode; }
                        if (gccContractIn.contrItem != null)
                        { im[i].Icontr_Item = gccContractIn.contrItem; }
                        if (gccContractIn.codeT != null)
                        { im[i].Icode_T = gccContractIn.codeT; }
                        if (gccContractIn.igName != null)
                        { im[i].Ig_Name = gccContractIn.igName; }
                        if (gccContractIn.igModel != null)
                        { im[i].Ig_Model = gccContractIn.igModel; }
                        // Price and approved quantity are copied as their ToString() text on every
                        // line, without the null test the other fields get.
                        im[i].Iunit_Price = gccContractIn.unitPrice.ToString();
                        im[i].Iappr_Qty = gccContractIn.apprQty.ToString();
                        if (gccContractIn.unit1 != null)
                        { im[i].Iunit_l = gccContractIn.unit1; }
                        i++;
                    }
                }
                i = 0;
                if (gccContractForWS.arrContractEx != null)
                {
                    // Export lines map the same way as imports, plus factQty copied as text into
                    // Efact_Qty.
                    ex = new Mnl_Ex_Rec[gccContractForWS.arrContractEx.Length];
                    foreach (GccContractEx gccContractEx in gccContractForWS.arrContractEx)
                    {
                        ex[i] = new Mnl_Ex_Rec();

                        ex[i].Ex_Mark = "/ex/";
                        if (gccContractEx.manualNo != null)
                        { ex[i].Emanual_No = gccContractEx.manualNo; }
                        if (gccContractEx.contrItem != null)
                        { ex[i].Econtr_Item = gccContractEx.contrItem; }
                        if (gccContractEx.codeT != null)
                        { ex[i].Ecode_T = gccContractEx.codeT; }
                        if (gccContractEx.egName != null)
                        { ex[i].Eg_Name = gccContractEx.egName; }
                        if (gccContractEx.egModel != null)
                        { ex[i].Eg_Model = gccContractEx.egModel; }
                        ex[i].Eunit_Price = gccContractEx.unitPrice.ToString();
                        ex[i].Eappr_Qty = gccContractEx.apprQty.ToString();
                        ex[i].Efact_Qty = gccContractEx.factQty.ToString();
                        if (gccContractEx.unit1 != null)
                        { ex[i].Eunit_l = gccContractEx.unit1; }
                        i++;
                    }
                }
                // Callers cast each slot back: slot 0 to Mnl_Hd_Rec, slot 1 to Mnl_Im_Rec[] and
                // slot 2 to Mnl_Ex_Rec[], testing slots 1 and 2 for null.
                resulHead[0] = hd;
                resulHead[1] = im;
                resulHead[2] = ex;
                return resulHead;
            }
            catch
            {
                // Any exception from the outer try is replaced here by a new CusdeciException with
                // the same code and message. That includes the CusdeciException from the inner
                // catch and errors while mapping the reply.
                throw new CusdeciException(ErrorCode.MNL_SERVICE_NETWORK_FAIL, "通关平台服务器停止,请稍后再试", m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
        }

        /// <summary>
        /// Same mapping as the one-argument overload, but it passes CompanyID to getContractFile
        /// and treats a null reply as an error before any mapping.
        /// </summary>
        public object[] GetMnlHead(string ID, string CompanyID)
        {
            GccContractForWS gccContractForWS = null;
            object[] resulHead = new object[3];
            Mnl_Hd_Rec hd = new Mnl_Hd_Rec();
            Mnl_Im_Rec[] im = null;
            Mnl_Ex_Rec[] ex = null;
            try
            {
                ContractDownService.ContractDownService contractDownService = null;
                string gccContractForWSURL = m_objPara.SystemService.GetBusinessHandler().GetSystemOptionManager().DefaultDataIP;
                try
                {
                    contractDownService = new ContractDownService.ContractDownService( gccContractForWSURL );

                    gccContractForWS = contractDownService.getContractFile(ID, CompanyID);

                    #region 取数据为空时抛一个异常
                    // Because this throw sits inside the inner try, a manual that was not found
                    // goes through the inner catch. It is reported with the network-failure code
                    // and message, with this exception attached.
                    if (gccContractForWS == null)
                    {
                        throw new Exception("没有找到手册数据");
                    }
                    #endregion
                }
                catch (Exception e)
                {
                    // This overload passes the caught exception to the CusdeciException. The outer
                    // catch below still replaces it with one built by the three-argument
                    // constructor, which is given no inner exception.
                    throw new CusdeciException(ErrorCode.MNL_SERVICE_NETWORK_FAIL, "通关平台服务器停止,请稍后再试", m_objPara.SystemService.GetUtilityHandler().GetLogHandler() ,e );
                }
                // Header, import and export mapping from here on matches the one-argument overload
                // field for field.
                hd.Whead_Mark = "/hd/";
                if (gccContractForWS.manualNo != null)
                { hd.Wmanual_No = gccContractForWS.manualNo; }
                if (gccContractForWS.tradeNo != null)
                { hd.Wtrade_Co = gccContractForWS.tradeNo; }
                if (gccContractForWS.tradeName != null)
                { hd.WTrade_Name = gccContractForWS.tradeName; }
                if (gccContractForWS.ownerCode != null)
                { hd.Wowner_Code = gccContractForWS.ownerCode; }
                if (gccContractForWS.ownerName != null)
                { hd.Wowner_Name = gccContractForWS.ownerName; }
                if (gccContractForWS.tradeMode != null)
                { hd.Wtrade_Mode = gccContractForWS.tradeMode.tradeMode; }
                if (gccContractForWS.cutMode != null)
                { hd.Wcut_Mode = gccContractForWS.cutMode.cutMode; }
                if (gccContractForWS.agreeNo != null)
                { hd.Wagree_No = gccContractForWS.agreeNo; }
                if (gccContractForWS.licenseNo != null)
                { hd.Wlicense_No = gccContractForWS.licenseNo; }
                if (gccContractForWS.apprNo != null)
                { hd.Wappr_No = gccContractForWS.apprNo; }
                if (gccContractForWS.contrIn != null)
                { hd.Wcontr_In = gccContractForWS.contrIn; }
                if (gccContractForWS.contrOut != null)
                { hd.Wcontr_Out = gccContractForWS.contrOut; }
                if (gccContractForWS.transMode != null)
                { hd.Wtrans_Mode = gccContractForWS.transMode.transMode; }
                if (gccContractForWS.inCurr != null)
                { hd.Win_Curr = gccContractForWS.inCurr.currCode; }
                if (gccContractForWS.exCurr != null)
                { hd.Wex_Curr = gccContractForWS.exCurr.currCode; }
                if (gccContractForWS.exeMark != null)
                { hd.Wexe_Mark = gccContractForWS.exeMark; }
                if (gccContractForWS.inPNT != null)
                { hd.Win_Pnt = gccContractForWS.inPNT; }
                if (gccContractForWS.exPNT != null)
                { hd.Wex_Pnt = gccContractForWS.exPNT; }
                if (gccContractForWS.trPNT != null)
                { hd.Wtr_Pnt = gccContractForWS.trPNT; }
                if (gccContractForWS.dePNT != null)
                { hd.Wde_Pnt = gccContractForWS.dePNT; }
                if (gccContractForWS.limitDate != null)
                { hd.Wlimit_Date = gccContractForWS.limitDate; }
                if (gccContractForWS.clearDate != null)
                { hd.Wclear_Date = gccContractForWS.clearDate; }
                if (gccContractForWS.closeDate != null)
                { hd.Wclose_Date = gccContractForWS.closeDate; }
                if (gccContractForWS.manualFile != null)
                { hd.ManualFile = gccContractForWS.manualFile; }
                int i = 0;
                if (gccContractForWS.arrContractIn != null)
                {
                    im = new Mnl_Im_Rec[gccContractForWS.arrContractIn.Length];
                    foreach (GccContractIn gccContractIn in gccContractForWS.arrContractIn)
                    {
                        im[i] = new Mnl_Im_Rec();

                        im[i].Ix_Mark = "/im/";
                        if (gccContractIn.manualCode != null)
                        { im[i].Imanual_No = gccContractIn.manualCode; }
                        if (gccContractIn.contrItem != null)
                        { im[i].Icontr_Item = gccContractIn.contrItem; }
                        if (gccContractIn.codeT != null)
                        { im[i].Icode_T = gccContractIn.codeT; }
                        if (gccContractIn.igName != null)
                        { im[i].Ig_Name = gccContractIn.igName; }
                        if (gccContractIn.igModel != null)
                        { im[i].Ig_Model = gccContractIn.igModel; }
                        im[i].Iunit_Price = gccContractIn.unitPrice.ToString();
                        im[i].Iappr_Qty = gccContractIn.apprQty.ToString();
                        if (gccContractIn.unit1 != null)
                        { im[i].Iunit_l = gccContractIn.unit1; }
                        i++;
                    }
                }
                i = 0;
                if (gccContractForWS.arrContractEx != null)
                {
                    ex = new Mnl_Ex_Rec[gccContractForWS.arrContractEx.Length];
                    foreach (GccContractEx gccContractEx in gccContractForWS.arrContractEx)
                    {
                        ex[i] = new Mnl_Ex_Rec();

                        ex[i].Ex_Mark = "/ex/";
                        if (gccContractEx.manualNo != null)
                        { ex[i].Emanual_No = gccContractEx.manualNo; }
                        if (gccContractEx.contrItem != null)
                        { ex[i].Econtr_Item = gccContractEx.contrItem; }
                        if (gccContractEx.codeT != null)
                        { ex[i].Ecode_T = gccContractEx.codeT; }
                        if (gccContractEx.egName != null)
                        { ex[i].Eg_Name = gccContractEx.egName; }
                        if (gccContractEx.egModel != null)
                        { ex[i].Eg_Model = gccContractEx.egModel; }
                        ex[i].Eunit_Price = gccContractEx.unitPrice.ToString();
                        ex[i].Eappr_Qty = gccContractEx.apprQty.ToString();
                        ex[i].Efact_Qty = gccContractEx.factQty.ToString();
                        if (gccContractEx.unit1 != null)
                        { ex[i].Eunit_l = gccContractEx.unit1; }
                        i++;
                    }
                }
                resulHead[0] = hd;
                resulHead[1] = im;
                resulHead[2] = ex;
                return resulHead;
            }
            catch
            {
                // Same blanket rewrap as the other overload: callers get MNL_SERVICE_NETWORK_FAIL
                // for every failure, including a manual that was not found.
                throw new CusdeciException(ErrorCode.MNL_SERVICE_NETWORK_FAIL, "通关平台服务器停止,请稍后再试", m_objPara.SystemService.GetUtilityHandler().GetLogHandler());
            }
        }

        /// <summary>
        /// Must run before either GetMnlHead overload; it only keeps the reference and does not
        /// check it.
        /// </summary>
        public void Init(IInitParameter Para)
        {
            m_objPara = Para;
        }
    }
}
