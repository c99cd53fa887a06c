/*
 * Data object for one file entry of a product version. It holds ids, a version string, client path
 * and file name, server URL, size, offset, and integer operation and download-status codes. COLS
 * fixes the column numbering that UnitDao copies, and CltFilePathName combines the client path and
 * file name into one path.
 */
using System;

using BellaLio.Model;

namespace com.obvolor.CALVORIX.EPUpdate.Model
{
	/// <summary>
	/// Summary description for Unit.
	/// </summary>
	public class Unit : BaseModel, IModel
	{
		#region Private Field
		private int unitId = 0;
		private string prdVerId = "";
		private string versionNo = "";
		private string unitName = "";
        private string cltPath = "";
		private string svrUrl = "";
		/// <summary>
		/// FileSize is a long while Offset is an int, so offsets above int.MaxValue cannot be
		/// stored even when the size is larger.
		/// </summary>
		private long fileSize = 0;
		private int offset = 0;
		private int optType = 0;
		private int downloadStatus = 0;
		private string fileName = "";
		#endregion

		#region Public Property
		public int UnitId
		{
			get
			{
				return unitId;
			}
			set
			{
				unitId = value;
			}
		}
		public string PrdVerId
		{
			get
			{
				return prdVerId;
			}
			set
			{
				prdVerId = value;
			}
		}
		public string VersionNo
		{
			get
			{
				return versionNo;
			}
			set
			{
				versionNo = value;
			}
		}
		public string UnitName
		{
			get
			{
				return unitName;
			}
			set
			{
				unitName = value;
			}
		}
		public string CltPath
		{
			get
			{
				return cltPath;
			}
			set
			{
				cltPath = value;
			}
		}
		public string SvrUrl
		{
			get
			{
				return svrUrl;
			}
			set
			{
				svrUrl = value;
			}
		}
		public long FileSize
		{
			get
			{
				return fileSize;
			}
			set
			{
				fileSize = value;
			}
		}
		public int Offset
		{
			get
			{
				return offset;
			}
			set
			{
				offset = value;
			}
		}
		public int OptType
		{
			get
			{
				return optType;
			}
			set
			{
				optType = value;
			}
		}
		public int DownloadStatus
		{
			get
			{
				return downloadStatus;
			}
			set
			{
				downloadStatus = value;
			}
		}

		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

        /// <summary>
        /// Returns an empty string when CltPath is null or empty. Otherwise it joins CltPath and
        /// fileName with one backslash, so "C:\App" and "a.dll" give "C:\App\a.dll", while a
        /// CltPath that already ends in a backslash gives a doubled one.
        /// </summary>
        public String CltFilePathName
        {
            get
            {
                if (null == CltPath || "" == CltPath)
                {
                    return "";
                }
                return CltPath + "\\" + this.fileName;
            }
        }

		#endregion

		/// <summary>
		/// The order differs from the field order: FileName is fifth, with the value 4, ahead of
		/// CltPath. UnitDao.DB_COLS reuses these numbers, so reordering changes the mapping.
		/// </summary>
		public enum COLS : int
		{
			UnitId,
			PrdVerId,
			VersionNo,
			UnitName,
			FileName,
			CltPath,
			SvrUrl,
			FileSize,
			Offset,
			OptType,
			DownloadStatus
		}

		/// <summary>
		/// UnitId is the only key, used by UnitDao.Delete and QueryById.
		/// </summary>
		public enum KEYS : int
		{
			UnitId
		}

		public Unit()
		{
		}
	}
}
