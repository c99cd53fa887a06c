// Stand-in for CSPNET.CSP, the E-Port CA card middleware's .NET side, which cannot be had.
// Written from the calls in 018_EPortCA (IDSignManager); only the members it uses.
// There is no card reader here: every call answers "no card" (non-zero, with a message).
namespace CSPNET
{
    public class CSP
    {
        const int NoCard = 1;
        const string NoCardInfo = "未检测到E-Port CA卡";

        public static int CspInitCard(string SeqNo, ref string Info)
        { Info = NoCardInfo; return NoCard; }

        public static int CspCloseCard(string SeqNo, ref string Info)
        { Info = NoCardInfo; return NoCard; }

        public static int CSPVerifyPasswordNet(string PassWord, string SeqNo, ref string Info)
        { Info = NoCardInfo; return NoCard; }

        public static int CSPSignDataNet(string SeqNo, string ToBeSigned, ref string SignedData, ref int SignedDataLen, ref string SignedDataRand)
        { return NoCard; }

        public static int CspGetUnitInfo(string SeqNo, int InfoType, ref string Info, ref string InfoUnit)
        { Info = NoCardInfo; return NoCard; }

        public static int CSPGetICCodeNet(string SeqNo, ref string ICCode, ref string Info)
        { Info = NoCardInfo; return NoCard; }

        public static int CSPCLientSignDataNet(string SeqNo, string ServerRandomNum, ref string Sign, ref int SignLen, ref string SignDataRand, ref string Info)
        { Info = NoCardInfo; return NoCard; }
    }
}
