namespace com.obvolor.cusdeci.common.log
{
    /// <summary>
    /// 错误代码定义
    /// </summary>
    public enum ErrorCode
    {
		D001,
		D002,
		D101,
		D102,
		S001,
		S002,
		S003,
		W001,
		I001,
		B001,
		B002,
		X001,
        X076,
        X077,
        S076,
        S077,
        S078,
        S079,
        S080,
        D076,
        D176,
        D177,
        S081,

		F001,
		F002,
		F003,
		F004,
		F005,
		F006,
		F007,
		F008,
		F009,
		F010,
		F011,
        CY01,
        CY02,
        PA01,
        PA02,
        PA03,
        GM01,
        RM01,
        RM02,
        UM01
	}
}
