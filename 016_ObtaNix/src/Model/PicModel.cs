/*
 * Holds one picture record: its string id, the raw picture bytes and a memo, as read-write
 * properties that PicDao fills and reads.
 */
namespace BellaLio.Model
{
	/// <summary>
	/// 附件表
	/// </summary>
	public class PicModel
	{
		public PicModel()
		{ }

		#region 数据表映射
		/// <summary>		
		/// 附件ID
		/// </summary>
		private string picId;
		public string PicId
		{
			get
			{
				return this.picId;
			}
			set
			{
				this.picId = value;
			}
		}

		/// <summary>
		/// 附件二进制流
		/// </summary>
		private byte[] picBlob;
		/// <summary>
		/// Holds the whole picture in memory. When reading, PicDao sizes this array from the
		/// database blob length.
		/// </summary>
		public byte[] PicBlob
		{
			get
			{
				return this.picBlob;
			}
			set
			{
				this.picBlob = value;
			}
		}

		/// <summary>
		/// Memo/备注
		/// </summary>
		private string memo;
		public string Memo
		{
			get
			{
				return this.memo;
			}
			set
			{
				this.memo = value;
			}
		}
		#endregion


	}
}
