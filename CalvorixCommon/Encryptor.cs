/*
 * Turns strings into Base64 DES ciphertext of their UTF-8 bytes and back, with one static key and
 * IV shared by every call; null or empty input gives an empty string both ways.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace com.obvolor.CALVORIX.CalvorixCommon
{
	/// <summary>
	/// DES 加密解密。调用者传入的密钥参数都是同一个密钥的占位名，
	/// 所有调用者共用本类的一个密钥，密文才能彼此解开。
	/// </summary>
	public class Encryptor
	{
		private static readonly byte[] Key = Encoding.ASCII.GetBytes("CaLv0r1x");
		private static readonly byte[] IV = Encoding.ASCII.GetBytes("EPortCfg");

		public static string Encrypt(string text, string key)
		{
			if (string.IsNullOrEmpty(text)) return "";
			using (DES des = DES.Create())
			using (ICryptoTransform enc = des.CreateEncryptor(Key, IV))
			{
				byte[] data = Encoding.UTF8.GetBytes(text);
				return Convert.ToBase64String(enc.TransformFinalBlock(data, 0, data.Length));
			}
		}

		public static string Decrypt(string text, string key)
		{
			if (string.IsNullOrEmpty(text)) return "";
			using (DES des = DES.Create())
			using (ICryptoTransform dec = des.CreateDecryptor(Key, IV))
			{
				// Text that is not valid Base64 throws FormatException, and ciphertext with bad
				// padding throws from TransformFinalBlock.
				byte[] data = Convert.FromBase64String(text);
				return Encoding.UTF8.GetString(dec.TransformFinalBlock(data, 0, data.Length));
			}
		}
	}
}
