/*
 * Wraps a byte array and converts it to and from Base64 text, so ToString output can be passed
 * back to the string constructor to rebuild the same bytes.
 */
using System;
namespace com.obvolor.BellaLio
{
    /// <summary>
    /// 大二进制对象
    /// </summary>
    public class Blob
    {
        private readonly byte[] _byteArray;

        public Blob(byte[] byteArray)
        {
            if (byteArray == null)
                throw new ArgumentNullException("byteArray", "创建 Blob 对象时参数不能为 NULL");
            _byteArray = byteArray;
        }

        public Blob(String byteArrayString)
        {
            if (byteArrayString == null)
                throw new ArgumentNullException("byteArray", "创建 Blob 对象时参数不能为 NULL");
            // Throws FormatException if the text is not valid Base64.
            _byteArray = Convert.FromBase64String(byteArrayString);
        }

        public override String ToString()
        {
            return Convert.ToBase64String(_byteArray);
        }
    }
}
