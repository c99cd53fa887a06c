/*
 * Stores and reads rows of a picture table holding an id, a memo and binary picture data, using
 * raw OleDb commands on a connection supplied by the caller. Insert draws the id from an Oracle
 * sequence. Update replaces a row by deleting and reinserting it inside one transaction. QueryById
 * first asks the database for the blob length so it can size the buffer, then reads the bytes
 * sequentially. Static helpers load picture bytes from a file or a stream.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;

using BellaLio.Model;

namespace BellaLio.DAL
{
	/// <summary>
	///  图片数据访问类
	/// </summary>
	public class PicDao
	{
		/// <summary>
		/// Must be open before any method runs; no method here opens or closes it.
		/// </summary>
		private OleDbConnection _conn;
		private string _tableName = "T_EPZ_MATERIAL_PIC";
		private string _seqName = "seq_MATERIAL_PIC";

		public PicDao(OleDbConnection conn)
		{
			this._conn = conn;
		}

		/// <summary>
		/// Fetches the next sequence value as the new pic_id, inserts it with the memo and bytes,
		/// and returns the id as a string. Both commands reuse one OleDbCommand.
		/// </summary>
		public string Insert(PicModel picVO)
		{
			string ret = "";
			using (OleDbCommand cmd = new OleDbCommand())
			{
				cmd.Connection = _conn;

				// get seq value
				cmd.CommandText = "select " + _seqName + ".nextval from dual";
				ret = cmd.ExecuteScalar().ToString();

				// insert recordset
				cmd.CommandText = "INSERT INTO " + _tableName + " (pic_id, memo, pic) VALUES(?,?,?)";
				cmd.Parameters.Add(new OleDbParameter(null, ret));
				cmd.Parameters.Add(new OleDbParameter(null, picVO.Memo));
				cmd.Parameters.Add(new OleDbParameter(null, picVO.PicBlob));
				cmd.ExecuteNonQuery();
			}
			return ret;
		}

		public void Update(PicModel picVO)
		{
			using (OleDbCommand cmd = new OleDbCommand())
			{
				cmd.Connection = _conn;
				// The delete and the insert commit together. If either fails, the transaction is
				// disposed without Commit, which rolls it back.
				using (OleDbTransaction trans = _conn.BeginTransaction())
				{
					cmd.Transaction = trans;

					// delete
					cmd.CommandText = "delete from " + _tableName + " where pic_id=?";
					cmd.Parameters.Add(new OleDbParameter(null, picVO.PicId));
					cmd.ExecuteNonQuery();

					// insert
					cmd.CommandText = "INSERT INTO " + _tableName + " (pic_id, memo, pic) VALUES(?,?,?)";
					// Clearing leaves the insert with exactly its three positional values.
					cmd.Parameters.Clear();
					cmd.Parameters.Add(new OleDbParameter(null, picVO.PicId));
					cmd.Parameters.Add(new OleDbParameter(null, picVO.Memo));
					cmd.Parameters.Add(new OleDbParameter(null, picVO.PicBlob));
					cmd.ExecuteNonQuery();

					trans.Commit();
				}
			}
		}

		public void Delete(string picId)
		{
			using (OleDbCommand cmd = new OleDbCommand())
			{
				cmd.Connection = _conn;
				cmd.CommandText = "delete from " + _tableName + " where pic_id=?";
				cmd.Parameters.Add(new OleDbParameter(null, picId));
				cmd.ExecuteNonQuery();
			}
		}

		public PicModel QueryById(string picId)
		{
			PicModel picVO = new PicModel();
			OleDbCommand cmd = new OleDbCommand();
			cmd.Connection = _conn;

			// bytes length
			cmd.Parameters.Add(new OleDbParameter(null, picId));
			// GETLENGTH returns the blob size in bytes. A missing row or a NULL pic gives null or
			// DBNull, and both lead to the exception below.
			cmd.CommandText = "select DBMS_LOB.GETLENGTH(pic) from " + _tableName + " WHERE pic_id = ?";
			long pictureLength = 0;
			object o = cmd.ExecuteScalar();
			{
				if (o != null && "" != o.ToString())
				{
					pictureLength = Convert.ToInt64(cmd.ExecuteScalar().ToString());
				}
				else
				{
					throw new Exception("未找到对应图片！");
				}
			}

			// query bytes
			cmd.CommandText = "SELECT  pic, pic_id, memo FROM " + _tableName + " WHERE pic_id = ?";
			byte[] b = new byte[pictureLength];
			using (OleDbDataReader rd = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
			{
				if (rd.Read())
				{
					// Reads the whole blob into the buffer sized from the length query; the int
					// cast limits a picture to int.MaxValue bytes.
					rd.GetBytes(0, 0, b, 0, (int)pictureLength);

					picVO.PicBlob = b;
					picVO.PicId = rd.GetValue(1).ToString();
					picVO.Memo = rd.GetValue(2).ToString();
				}
			}
			return picVO;
		}

		#region 静态工具
		/// <summary>
		/// get bytes from file or other...
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		public static byte[] GetPicBytesFromFile(string filePath)
		{
			// Reads the whole file into memory at once; the int cast limits it to int.MaxValue
			// bytes.
			FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
			BinaryReader r = new BinaryReader(fileStream);
			byte[] ret = r.ReadBytes((int)fileStream.Length);
			r.Close();
			fileStream.Close();
			return ret;
		}

		public static byte[] GetPicBytesFromStream(Stream stream)
		{
			// The stream must support Length. Closing the BinaryReader also closes the stream
			// passed in.
			BinaryReader r = new BinaryReader(stream);
			byte[] ret = r.ReadBytes((int)stream.Length);
			r.Close();
			return ret;
		}
		#endregion

		#region 数据库表类定义
		/// <summary>
		/// define Dao cols
		/// </summary>
		public enum DB_COLS
		{
			PIC_ID,
			PIC,
			MEMO,
		};

		/// <summary>
		/// define cols description
		/// </summary>
		public enum DB_KEYS
		{
			PIC_ID,
		};
		#endregion
	}
}
