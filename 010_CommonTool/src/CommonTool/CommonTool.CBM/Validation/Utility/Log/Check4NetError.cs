/*
 * Declares an enum of three error codes in the validation logging namespace.
 */
namespace com.obvolor.CALVORIX.CommonTool.Validation.Utility.Log
{
    public enum Check4NetErrorCode
    {
        S001,
        R001,
        V001
    }
}
