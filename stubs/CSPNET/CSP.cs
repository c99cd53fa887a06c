// Stand-in for CSPNET.CSP, the E-Port CA card middleware's .NET side, which cannot be had.
// Written from the calls in 018_EPortCA (IDSignManager); only the members it uses.
// The card in the reader is the file ICCard.txt beside this assembly (Plugin/CUSDECI/); no file, no card.
// Its lines (plain text, key=value):
//   Pwd=12345678         the card's password
//   ICCode=8930000012345 the card's number
//   UnitCode=310123456   the holder's unit (organisation) code, what CspGetUnitInfo reads as info 5
//   Cert=CERT0001        the signing certificate's number, info 1
// A signature is Sign(cert, data): Base64 of SHA-1 over "cert|data" (UTF-8), which a stand-in server recomputes
// from the certificate number it is sent.
// A call answers 0 when it succeeds, else non-zero with a message in Info.
using System.Collections.Generic;
using System.IO;

namespace CSPNET
{
    public class CSP
    {
        const int Ok = 0;
        const int Failed = 1;
        const string NoCardInfo = "未检测到E-Port CA卡";

        /// <summary>the card's lines, or null when no card is in the reader</summary>
        static Dictionary<string, string> Card()
        {
            string file = Path.Combine(Path.GetDirectoryName(typeof(CSP).Assembly.Location), "ICCard.txt");
            if (!File.Exists(file)) return null;
            Dictionary<string, string> card = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                int i = line.IndexOf('=');
                if (i > 0) card[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim();
            }
            return card;
        }

        static string Value(Dictionary<string, string> card, string name)
        {
            string v;
            return card.TryGetValue(name, out v) ? v : "";
        }

        public static int CspInitCard(string SeqNo, ref string Info)
        {
            if (Card() == null) { Info = NoCardInfo; return Failed; }
            Info = ""; return Ok;
        }

        public static int CspCloseCard(string SeqNo, ref string Info)
        { Info = ""; return Ok; }

        public static int CSPVerifyPasswordNet(string PassWord, string SeqNo, ref string Info)
        {
            Dictionary<string, string> card = Card();
            if (card == null) { Info = NoCardInfo; return Failed; }
            if (Value(card, "Pwd") != PassWord) { Info = "IC卡口令错误"; return Failed; }
            Info = ""; return Ok;
        }

        public static int CSPSignDataNet(string SeqNo, string ToBeSigned, ref string SignedData, ref int SignedDataLen, ref string SignedDataRand)
        {
            Dictionary<string, string> card = Card();
            if (card == null) { SignedDataRand = NoCardInfo; return Failed; }
            SignedData = Sign(Value(card, "Cert"), ToBeSigned); SignedDataLen = SignedData.Length; SignedDataRand = ""; return Ok;
        }

        /// <summary>the card's signature of data with the certificate cert</summary>
        public static string Sign(string cert, string data)
        {
            using (System.Security.Cryptography.SHA1 sha = System.Security.Cryptography.SHA1.Create())
                return System.Convert.ToBase64String(sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(cert + "|" + data)));
        }

        public static int CspGetUnitInfo(string SeqNo, int InfoType, ref string Info, ref string InfoUnit)
        {
            Dictionary<string, string> card = Card();
            if (card == null) { InfoUnit = NoCardInfo; return Failed; }
            Info = Value(card, InfoType == 5 ? "UnitCode" : InfoType == 1 ? "Cert" : "");
            if (Info == "") { InfoUnit = "卡中没有该信息"; return Failed; }
            InfoUnit = ""; return Ok;
        }

        public static int CSPGetICCodeNet(string SeqNo, ref string ICCode, ref string Info)
        {
            Dictionary<string, string> card = Card();
            if (card == null) { Info = NoCardInfo; return Failed; }
            ICCode = Value(card, "ICCode"); Info = ""; return Ok;
        }

        public static int CSPCLientSignDataNet(string SeqNo, string ServerRandomNum, ref string Sign, ref int SignLen, ref string SignDataRand, ref string Info)
        { Info = NoCardInfo; return Failed; }
    }
}
