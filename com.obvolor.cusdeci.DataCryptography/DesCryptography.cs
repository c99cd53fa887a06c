/*
 * Encrypts and decrypts declaration values for storage. Text goes from UTF-8 through DES with one
 * fixed key and IV to Base64, and back the same way. Integers are XOR-ed with one fixed mask, so
 * each Get method undoes its Set method and no state changes between calls.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using com.obvolor.cusdeci.common.interfacedefination;

namespace com.obvolor.cusdeci.utility.DataCryptography
{
	/// <summary>
	/// 报关数据的加密、解密处理工具：文本用 DES 加密后以 Base64 保存，整数按位异或。
	/// 空文本保持为空。
	/// </summary>
	public class DesCryptography : IDataCryptography
	{
		/// <summary>
		/// DES takes exactly 8 bytes of key and 8 bytes of IV, so both strings must stay 8 ASCII
		/// characters; the same pair serves encryption and decryption.
		/// </summary>
		private static readonly byte[] Key = Encoding.ASCII.GetBytes("CuSdEc1!");
		private static readonly byte[] IV = Encoding.ASCII.GetBytes("0b^0L0r#");
		private const int IntMask = 0x5A3C96E1;

		public string ID
		{
			get { return "DesCryptography"; }
		}

		public void Init(IInitParameter Para)
		{
		}

		public object CUSDECIInvoke(string RsverID, object[] Parameter, bool LostFocus)
		{
			return null;
		}

		public void CUSDECIInvoke(string RsverID, object[] Parameter, IAsyCallBack AsyCallBack)
		{
		}

		public string SetString(string Data)
		{
			if (string.IsNullOrEmpty(Data)) return Data;
			using (DES des = DES.Create())
			using (ICryptoTransform t = des.CreateEncryptor(Key, IV))
			{
				byte[] b = Encoding.UTF8.GetBytes(Data);
				// With DES's default CBC mode and PKCS7 padding, a 5-byte UTF-8 text pads to one
				// 8-byte block and comes out as 12 Base64 characters.
				return Convert.ToBase64String(t.TransformFinalBlock(b, 0, b.Length));
			}
		}

		public string GetString(string Data)
		{
			if (string.IsNullOrEmpty(Data)) return Data;
			using (DES des = DES.Create())
			using (ICryptoTransform t = des.CreateDecryptor(Key, IV))
			{
				byte[] b = Convert.FromBase64String(Data);
				return Encoding.UTF8.GetString(t.TransformFinalBlock(b, 0, b.Length));
			}
		}

		public int SetInt(int iData)
		{
			// XOR with the same mask twice gives the input back: 0 becomes 0x5A3C96E1 here, and
			// GetInt turns that back into 0.
			return iData ^ IntMask;
		}

		public int GetInt(int iData)
		{
			return iData ^ IntMask;
		}
	}
}
