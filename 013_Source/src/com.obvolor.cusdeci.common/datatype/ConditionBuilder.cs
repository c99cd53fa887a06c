/*
 * Gathers optional filters for declaration head records through properties, and ToSqlString joins
 * the non-empty ones with AND into one WHERE clause over Form_Head. Set the properties first and
 * call ToSqlString last; it only reads the fields, so it can be called repeatedly. The Like flag
 * picks one of two branches: the fuzzy branch uses LIKE '%…%' for pre-entry, bill and approval
 * numbers and skips the trade, voyage and Odditional filters. The exact branch compares with = and
 * can add a pre_entry_id IN subquery over Odditional. Text values pass through EscapeSql before
 * being spliced in.
 */
using System;

namespace com.obvolor.cusdeci.common.datatype
{
    /// <summary>
	/// ConditionBuilder 的摘要说明。
	/// </summary>
	public class ConditionBuilder
	{
		#region

		//预录入编号.
		private string m_strPreEntryID="";
		//报关单类型
		private string m_strType="";
		//创建日期--起始
		private string m_strCreateDateFirst="";
		//创建日期--终止
		private string m_strCreateDateLast="";
		//是否状态
		private string m_strStatus="";
		//运单编号
		private string m_strBillno="";
		//LIKE
		private bool m_bLike=false;
		//删除标志
		private string m_strDeleteFlag="";
		//表名
		private string m_strTable="Form_Head";
		//批文号
		private string m_strAppNo="";
		//航次号
		private string m_strVoyageNo="";
		//成交方式.
		private string m_strTradeCo="";
		//贸易国别
		private string m_strTradeName="";
		//用户名
		private string m_strUsers="";
		//是否统计数据
		private bool mb_Stat=false;
		//预录入编号集
		private string m_strPreEntryIDCollection="";
		//已导出清单
		private string m_strQPExported="";
		/// <summary>
		/// Matched against Odditional rows whose PropertyType is 'SeqNo'; only the exact branch of
		/// ToSqlString reads it.
		/// </summary>
		private string m_strSeqNo="";
		/// <summary>
		/// Matched against Odditional rows whose PropertyType is 'QPEBook'; only the exact branch
		/// of ToSqlString reads it.
		/// </summary>
		private string m_strQPEBook="";
		#endregion

		public ConditionBuilder()
		{
		}

		#region
		/// <summary>
		/// 预录入编号集属性访问器（PreEntryIDCollection property accessor）。
		/// </summary>
		public string PreEntryIDCollection
		{
			get
			{
				return this.m_strPreEntryIDCollection;
			}
			set
			{
				this.m_strPreEntryIDCollection = value;
			}
		}

		/// <summary>
		/// 是否用于统计属性访问器（Stat property accessor）。
		/// </summary>
		public bool Stat
		{
			get
			{
				return this.mb_Stat;
			}
			set
			{
				this.mb_Stat = value;
			}
		}

		/// <summary>
		/// 用户名属性访问器（User property accessor）。
		/// </summary>
		public string Users
		{
			get
			{
				return this.m_strUsers;
			}
			set
			{
				this.m_strUsers = value;
			}
		}

		/// <summary>
		/// 批文号属性访问器。
		/// </summary>
		public string AppNo
		{
			get
			{
				return this.m_strAppNo;
			}
			set
			{
				this.m_strAppNo = value;
			}
		}

		/// <summary>
		/// 成交方式属性访问器。
		/// </summary>
		public string TradeCo
		{
			get
			{
				return this.m_strTradeCo;
			}
			set
			{
				this.m_strTradeCo = value;
			}
		}

		/// <summary>
		/// 贸易国别属性访问器。
		/// </summary>
		public string TradeName
		{
			get
			{
				return this.m_strTradeName;
			}
			set
			{
				this.m_strTradeName = value;
			}
		}

		/// <summary>
		/// 表名属性访问器（Table property accessor）。
		/// </summary>
		public string Table
		{
			get
			{
				return this.m_strTable;
			}
			// Only the single PreEntry condition is qualified with this name; every other
			// condition names Form_Head directly, and a blank table name drops the PreEntry filter
			// entirely.
			set
			{
				this.m_strTable = value;
			}
		}

		/// <summary>
		/// 航次号属性访问器（Voyage No.）。
		/// </summary>
		public string VoyageNo
		{
			get
			{
				return this.m_strVoyageNo;
			}
			set
			{
				this.m_strVoyageNo = value;
			}
		}

		/// <summary>
		/// 预录入编号属性设置访问器（PreEntry property accessor）。
		/// </summary>
		public string PreEntry
		{
			get
			{
				return this.m_strPreEntryID;
			}
			set
			{
				this.m_strPreEntryID = value;
			}
		}

		/// <summary>
		/// 类型属性设置访问器（RealType property accessor）。
		/// </summary>
		public string Type
		{
			// Write-only; each character becomes its own quoted item in the ie_flag IN list, so a
			// value "IE" yields ie_flag in ('I','E').
			set
			{
				this.m_strType = value;
			}
		}

		/// <summary>
		/// 创建日期--起始属性设置访问器。
		/// </summary>
		public string CreateDateFirst
		{
			set
			{
				// DateTime.Parse throws on null or unparsable text and the old value stays; what
				// is stored is only the date part reformatted as yyyy-MM-dd, so any time of day is
				// dropped and the raw input text never reaches the SQL.
				DateTime dt = DateTime.Parse(value);
				this.m_strCreateDateFirst = dt.ToString("yyyy-MM-dd");
			}
		}

		/// <summary>
		/// 创建日期--截至属性设置访问器。
		/// </summary>
		public string CreateDateLast
		{
			set
			{
				// Parsed and reformatted the same way as CreateDateFirst; the upper bound is then
				// compared with <= against that day-only string.
				DateTime dt = DateTime.Parse(value);
				this.m_strCreateDateLast = dt.ToString("yyyy-MM-dd");
			}
		}

		/// <summary>
		/// 状态属性设置访问器（Status property accessor）。
		/// </summary>
		public string Status
		{
			// Write-only; split per character like Type, so "12" gives is_status in ('1','2').
			set
			{
				this.m_strStatus = value;
			}
		}

		/// <summary>
		/// 运单编号属性设置访问器
		/// </summary>
		public string BillNo
		{
			set
			{
				this.m_strBillno = value;
			}
		}

		/// <summary>
		/// 指定匹配方式属性设置访问器
		/// </summary>
		public bool Like
		{
			// true selects the fuzzy branch of ToSqlString; false, the default, selects exact
			// matching and is the only mode that uses TradeCo, VoyageNo, TradeName, SeqNo, QPEBook
			// and QPExported.
			set
			{
				this.m_bLike = value;
			}
		}

		/// <summary>
		/// 删除标志属性设置访问器
		/// </summary>
		public string DeleteFlag
		{
			set
			{
				// Compared with = in both branches, even when Like is true.
				this.m_strDeleteFlag = value;
			}
		}

		/// <summary>
		/// 已导出清单属性访问器。
		/// </summary>
		public string QPExported
		{
			get
			{
				return this.m_strQPExported;
			}
			// Acts as an exclusion: the exact branch keeps Odditional rows of type 'QPExported'
			// whose mapped value differs (<>) from this one.
			set
			{
				this.m_strQPExported = value;
			}
		}

		/// <summary>
		/// SeqNo属性访问器。
		/// </summary>
		public string SeqNo
		{
			get
			{
				return this.m_strSeqNo;
			}
			set
			{
				this.m_strSeqNo = value;
			}
		}

		/// <summary>
		/// QPEBook属性访问器。
		/// </summary>
		public string QPEBook
		{
			get
			{
				return this.m_strQPEBook;
			}
			set
			{
				this.m_strQPEBook = value;
			}
		}

		/// <summary>
		/// 转义Sql字符串中的单引号
		/// </summary>
		private static string EscapeSql(string value)
		{
			// null is handed back unchanged; otherwise each single quote is doubled, so a'b
			// becomes a''b and stays inside its quoted SQL literal.
			if (value == null)
				return value;
			return value.Replace("'", "''");
		}

		/// <summary>
		/// 生成Sql
		/// </summary>
		/// <returns></returns>
		public string ToSqlString()
		{
			// strRetCond gathers conditions on Form_Head; strRetCond1 gathers Odditional
			// conditions, which only the exact branch fills and which end up inside a pre_entry_id
			// IN subquery.
			string strRetCond = "";
			string strRetCond1 = "";
			
			// Every string field is Trim()med, so setting any string property to null makes this
			// method throw NullReferenceException.
			if(this.m_bLike)      // 模糊匹配查询
			{
				// 联合条件
				if((m_strCreateDateFirst.Trim()!="")
					&&(m_strCreateDateLast.Trim()!=""))
				{
					
					// Both date bounds form one range; otherwise whichever single bound exists is
					// added. Each filter below first checks whether strRetCond is still empty, to
					// choose between starting the clause and appending with AND.
					strRetCond = "Form_Head.create_date >= '" +
						this.m_strCreateDateFirst + 
						"' AND Form_Head.create_date <= '" +
						this.m_strCreateDateLast + "'";
				} 
				else
				{
					//将各种查询条件连接起来
					if(this.m_strCreateDateFirst.Trim()!="")
					{
						if(strRetCond.Trim()=="")
						{
							strRetCond = "Form_Head.create_date >= '" +
								this.m_strCreateDateFirst + "'";
						}
						else
						{
							strRetCond += " AND Form_Head.create_date >= '" +
								this.m_strCreateDateFirst + "'";
						}
					
					}
					if(this.m_strCreateDateLast.Trim()!="")
					{
						if(strRetCond.Trim()=="")
						{
							strRetCond = "Form_Head.create_date <= '" +
								this.m_strCreateDateLast + "'";
						}
						else
						{
							strRetCond += " AND Form_Head.create_date <= '" +
								this.m_strCreateDateLast + "'";
						}
					}
				}

				if(this.m_strPreEntryID.Trim()!="")
				{
					if(strRetCond.Trim()=="")
					{
						// A condition that starts the clause begins with a space; this is harmless
						// after WHERE.
						if(this.m_strTable.Trim()!="")
							strRetCond = " " +this. m_strTable +
								".pre_entry_id like '%" + EscapeSql(this.m_strPreEntryID) + "%'";
					}
					else
					{
						if(this.m_strTable.Trim()!="")
							strRetCond = strRetCond +" AND " +this. m_strTable +
								".pre_entry_id like '%" + EscapeSql(this.m_strPreEntryID) + "%'";
					}
				
				}

				if(this.m_strStatus.Trim()!="")
				{
					// Example: Status "12" becomes '1','2', so the clause reads
					// Form_Head.is_status in ('1','2').
					char[] status = this.m_strStatus.ToCharArray();
					string str = "";
					foreach(char ch in status)
					{
						if(str.Trim()=="")
						{
							str += "'" + EscapeSql(ch.ToString()) + "'";
						}
						else
						{
							str += ",'" + EscapeSql(ch.ToString()) + "'";
						}
					}

					if(strRetCond.Trim()=="")
					{
						strRetCond = "Form_Head.is_status in (" + str + ")";
					}
					else
					{
						strRetCond += " AND Form_Head.is_status in (" +
							str + ")";
					}

				}
				if (this.m_strType.Trim()!="")
				{
					char[] status = this.m_strType.ToCharArray();
					string str = "";
					foreach(char ch in status)
					{
						if(str.Trim()=="")
						{
							str += "'" + EscapeSql(ch.ToString()) + "'";
						}
						else
						{
							str += ",'" + EscapeSql(ch.ToString()) + "'";
						}
					}

					if(strRetCond.Trim()=="")
					{
						strRetCond = "Form_Head.ie_flag in (" + str + ")";
					}
					else
					{
						strRetCond += " AND Form_Head.ie_flag in (" +
							str + ")";
					}
				}

				// 用户名
				if (this.m_strUsers.Trim() != "")
				{
					// Names are separated by '|' and blank pieces are skipped, so "a||b" yields
					// username in ('a','b').
					string[] strUsers = m_strUsers.Split(new char[]{'|'});
					string strs = "";
					foreach(string str in strUsers)
					{
						if (str.Trim() != "")
						{
							if (strs.Trim() == "")
							{
								strs += "'" + EscapeSql(str) + "'";
							}
							else
							{
								strs += ",'" + EscapeSql(str) + "'";
							}
						}
					}
					if (strRetCond.Trim() == "")
					{
						strRetCond = "Form_Head.username in (" + strs + ")";
					}
					else
					{
						strRetCond += " AND Form_Head.username in (" + strs + ")";
					}
				}
				// 预录入编号集
				if (this.m_strPreEntryIDCollection.Trim() != "")
				{
					// Split like Users; this IN list is ANDed with the single PreEntry LIKE
					// condition when both are set.
					string[] strPreEntryIDs = m_strPreEntryIDCollection.Split(new char[]{'|'});
					string strs = "";
					foreach(string str in strPreEntryIDs)
					{
						if (str.Trim() != "")
						{
							if (strs.Trim() == "")
							{
								strs += "'" + EscapeSql(str) + "'";
							}
							else
							{
								strs += ",'" + EscapeSql(str) + "'";
							}
						}
					}
					if (strRetCond.Trim() == "")
					{
						strRetCond = "Form_Head.pre_entry_id in (" + strs + ")";
					}
					else
					{
						strRetCond += " AND Form_Head.pre_entry_id in (" + strs + ")";
					}
				}


				// Bill number is matched anywhere in the column through LIKE with wildcards on
				// both sides.
				if(this.m_strBillno.Trim()!="")
				{
					if(strRetCond.Trim()=="")
						strRetCond = "Form_Head.bill_no like '%" + EscapeSql(m_strBillno) + "%'";
					else
						strRetCond += " AND Form_Head.bill_no like '%" + EscapeSql(m_strBillno) 
							+ "%'";
				}
				// 删除标记
				if(this.m_strDeleteFlag.Trim()!="")
				{
					if(strRetCond.Trim()=="")
						strRetCond = "Form_Head.del_flag = '" + EscapeSql(m_strDeleteFlag) + "'";
					else	
						strRetCond += " AND Form_Head.del_flag = '" + 
							EscapeSql(m_strDeleteFlag) + "'";
				}
				// 批文号
				if (this.m_strAppNo.Trim() != "")
				{
					if(strRetCond.Trim()=="")
						strRetCond = "Form_Head.appr_no like '%" + EscapeSql(m_strAppNo) + "%'";
					else	
						strRetCond += " AND Form_Head.appr_no like '%" + 
							EscapeSql(m_strAppNo) + "%'";
				}
				// WHERE is added only when at least one filter applied; with nothing set the
				// method returns a lone space.
				if(strRetCond.Trim()!="")
				{
					strRetCond = "WHERE " + strRetCond;
				}

			}
			else                 // 精确匹配查询 
			{
				// Same date, pre-entry, status, type, user and collection handling as the fuzzy
				// branch, but single values are compared with = rather than LIKE.
				if((m_strCreateDateFirst.Trim()!="")
					&&(m_strCreateDateLast.Trim()!=""))
				{
					
					strRetCond = "Form_Head.create_date >= '" +
						this.m_strCreateDateFirst + 
						"' AND Form_Head.create_date <= '" +
						this.m_strCreateDateLast + "'";
				} 
				else
				{
					//将各种查询条件连接起来
					if(this.m_strCreateDateFirst.Trim()!="")
					{
						if(strRetCond.Trim()=="")
						{
							strRetCond = "Form_Head.create_date >= '" +
								this.m_strCreateDateFirst + "'";
						}
						else
						{
							strRetCond += " AND Form_Head.create_date >= '" +
								this.m_strCreateDateFirst + "'";
						}
					
					}
					if(this.m_strCreateDateLast.Trim()!="")
					{
						if(strRetCond.Trim()=="")
						{
							strRetCond = "Form_Head.create_date <= '" +
								this.m_strCreateDateLast + "'";
						}
						else
						{
							strRetCond += " AND Form_Head.create_date <= '" +
								this.m_strCreateDateLast + "'";
						}
					}
				}

				if(this.m_strPreEntryID.Trim()!="")
				{
					if(strRetCond.Trim()=="")
					{
						if(this.m_strTable.Trim()!="")
							strRetCond = " " +this. m_strTable +
								".pre_entry_id = '" + EscapeSql(this.m_strPreEntryID) + "'";
					}
					else
					{
						if(this.m_strTable.Trim()!="")
							strRetCond = strRetCond +" AND " +this. m_strTable +
								".pre_entry_id = '" + EscapeSql(this.m_strPreEntryID) + "'";
					}
				
				}

				if(this.m_strStatus.Trim()!="")
				{
					char[] status = this.m_strStatus.ToCharArray();
					string str = "";
					foreach(char ch in status)
					{
						if(str.Trim()=="")
						{
							str += "'" + EscapeSql(ch.ToString()) + "'";
						}
						else
						{
							str += ",'" + EscapeSql(ch.ToString()) + "'";
						}
					}

					if(strRetCond.Trim()=="")
					{
						strRetCond = "Form_Head.is_status in (" + str + ")";
					}
					else
					{
						strRetCond += " AND Form_Head.is_status in (" +
							str + ")";
					}

				}
				if (this.m_strType.Trim()!="")
				{
					char[] status = this.m_strType.ToCharArray();
					string str = "";
					foreach(char ch in status)
					{
						if(str.Trim()=="")
						{
							str += "'" + EscapeSql(ch.ToString()) + "'";
						}
						else
						{
							str += ",'" + EscapeSql(ch.ToString()) + "'";
						}
					}

					if(strRetCond.Trim()=="")
					{
						strRetCond = "Form_Head.ie_flag in (" + str + ")";
					}
					else
					{
						strRetCond += " AND Form_Head.ie_flag in (" +
							str + ")";
					}
				}

				// 用户名
				if (this.m_strUsers.Trim() != "")
				{
					string[] strUsers = m_strUsers.Split(new char[]{'|'});
					string strs = "";
					foreach(string str in strUsers)
					{
						if (str.Trim() != "")
						{
							if (strs.Trim() == "")
							{
								strs += "'" + EscapeSql(str) + "'";
							}
							else
							{
								strs += ",'" + EscapeSql(str) + "'";
							}
						}
					}
					if (strRetCond.Trim() == "")
					{
						strRetCond = "Form_Head.username in (" + strs + ")";
					}
					else
					{
						strRetCond += " AND Form_Head.username in (" + strs + ")";
					}
				}
				// 预录入编号集
				if (this.m_strPreEntryIDCollection.Trim() != "")
				{
					string[] strPreEntryIDs = m_strPreEntryIDCollection.Split(new char[]{'|'});
					string strs = "";
					foreach(string str in strPreEntryIDs)
					{
						if (str.Trim() != "")
						{
							if (strs.Trim() == "")
							{
								strs += "'" + EscapeSql(str) + "'";
							}
							else
							{
								strs += ",'" + EscapeSql(str) + "'";
							}
						}
					}
					if (strRetCond.Trim() == "")
					{
						strRetCond = "Form_Head.pre_entry_id in (" + strs + ")";
					}
					else
					{
						strRetCond += " AND Form_Head.pre_entry_id in (" + strs + ")";
					}
				}

				if(this.m_strBillno.Trim()!="")
				{
					if(strRetCond.Trim()=="")
						strRetCond = "Form_Head.bill_no = '" + EscapeSql(m_strBillno) + "'";
					else
						strRetCond += " AND Form_Head.bill_no = '" + EscapeSql(m_strBillno) 
							+ "'";
				}
				// Trade, voyage and trade-name filters exist only in this exact branch.
				if (this.m_strTradeCo.Trim() != "")
				{
					if(strRetCond.Trim()=="")
						strRetCond = "Form_Head.trade_co = '" + EscapeSql(this.m_strTradeCo) + "'";
					else
						strRetCond += " AND Form_Head.trade_co = '" + EscapeSql(this.m_strTradeCo) 
							+ "'";
				}
				if (this.m_strVoyageNo.Trim() != "")
				{
					if(strRetCond.Trim()=="")
						strRetCond = "Form_Head.voyage_no = '" + EscapeSql(m_strVoyageNo) + "'";
					else
						strRetCond += " AND Form_Head.voyage_no = '" + EscapeSql(m_strVoyageNo) 
							+ "'";
				}
				if (this.m_strTradeName.Trim() != "")
				{
					if(strRetCond.Trim()=="")
						strRetCond = "Form_Head.trade_name = '" + EscapeSql(this.m_strTradeName) + "'";
					else
						strRetCond += " AND Form_Head.trade_name = '" + EscapeSql(this.m_strTradeName) 
							+ "'";
				}
				// 删除标记
				if(this.m_strDeleteFlag.Trim()!="")
				{
					if(strRetCond.Trim()=="")
						strRetCond = "Form_Head.del_flag = '" + EscapeSql(m_strDeleteFlag) + "'";
					else	
						strRetCond += " AND Form_Head.del_flag = '" + 
							EscapeSql(m_strDeleteFlag) + "'";
				}
				// 批文号
				if (this.m_strAppNo.Trim() != "")
				{
					if(strRetCond.Trim()=="")
						strRetCond = "Form_Head.appr_no = '" + EscapeSql(m_strAppNo) + "'";
					else	
						strRetCond += " AND Form_Head.appr_no = '" + 
							EscapeSql(m_strAppNo)+ "'";
				}


				// Each Odditional condition pairs a PropertyType with its PropertyMappingValue.
				if (m_strSeqNo.Trim() != "")
				{
					if (strRetCond1.Trim()=="")
						strRetCond1 = "Odditional.PropertyType = 'SeqNo' AND Odditional.PropertyMappingValue = '" + EscapeSql(m_strSeqNo) + "'";
					else	
						strRetCond1 += " AND Odditional.PropertyType = 'SeqNo' AND Odditional.PropertyMappingValue = '" + 
							EscapeSql(m_strSeqNo)+ "'";
				}

				// An existing condition is not ANDed on directly, because one Odditional row has a
				// single PropertyType. Instead the QPEBook rows are limited to PropertyValue
				// values that satisfy the earlier condition in a nested subquery. Example: SeqNo S
				// and QPEBook Q give PropertyType = 'QPEBook' AND PropertyMappingValue = 'Q' AND
				// PropertyValue in (SELECT PropertyValue FROM Odditional WHERE PropertyType =
				// 'SeqNo' AND PropertyMappingValue = 'S').
				if (m_strQPEBook.Trim() != "")
				{
					if (strRetCond1.Trim()=="")
						strRetCond1 = "Odditional.PropertyType = 'QPEBook' AND Odditional.PropertyMappingValue = '" + EscapeSql(m_strQPEBook) + "'";
					else	
						strRetCond1 = "Odditional.PropertyType = 'QPEBook' AND Odditional.PropertyMappingValue = '" + EscapeSql(m_strQPEBook) + "' AND Odditional.PropertyValue in (SELECT PropertyValue FROM Odditional WHERE " + strRetCond1 + ")";

				}

				// Wraps whatever condition already exists in the same nested way, so with SeqNo,
				// QPEBook and QPExported all set the subqueries nest two levels deep.
				if (m_strQPExported.Trim() != "")
				{
					if (strRetCond1.Trim()=="")
						strRetCond1 = "Odditional.PropertyType = 'QPExported' AND Odditional.PropertyMappingValue <> '" + EscapeSql(m_strQPExported) + "'";
					else	
						strRetCond1 = "Odditional.PropertyType = 'QPExported' AND Odditional.PropertyMappingValue <> '" + EscapeSql(m_strQPExported) + "' AND Odditional.PropertyValue in (SELECT PropertyValue FROM Odditional WHERE " + strRetCond1 + ")";
				}


				// The PropertyValue set picked by the Odditional condition is matched against
				// Form_Head.pre_entry_id. It is ANDed onto the head filters, or becomes the whole
				// WHERE clause when there are none.
				if(strRetCond.Trim()!="")
				{
					strRetCond = " WHERE " + strRetCond;

					if(strRetCond1.Trim()!="")
					{
						strRetCond += " AND Form_Head.pre_entry_id in (SELECT PropertyValue FROM Odditional WHERE " + strRetCond1 + ")";
					}
				}
				else if (strRetCond1.Trim()!="")
				{
					strRetCond = " WHERE Form_Head.pre_entry_id in (SELECT PropertyValue FROM Odditional WHERE " + strRetCond1 + ")";
				}
			}
			// Prefixed with a space so the result can be concatenated straight after other SQL
			// text.
			return  " " + strRetCond;
		}
		#endregion
	}
}
