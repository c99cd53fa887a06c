/*
 * Keeps each user's saved external programs (name, program path, arguments and a conceal flag) in
 * a table reached through OleDb, and can launch a saved program. Every public method opens its own
 * connection from AccessHelper, makes one or more DAO calls, and rethrows any failure as a
 * CalvorixException that carries an error code and the original exception. A name only has to be
 * unique within one userId, and lookups go through QueryByNameAndId. GetExtProcessId returns -999
 * when no record matches. UpdateExtProcess and DeleteExtProcess use it to turn a name into a row
 * id.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Diagnostics;
using BellaLio.DAL;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPExtProcess.DAL;
using com.obvolor.CALVORIX.EPExtProcess.Model;

namespace com.obvolor.CALVORIX.EPExtProcess.BLL
{
	public class ExtProcessMgr
	{
		/// <summary>
		/// 新建外挂
		/// </summary>
		/// <param name="name"></param>
		/// <param name="command"></param>
		/// <param name="parameter"></param>
		public int InsertExtProcess(string name,string command,string parameter, string userId, int isConceal)
		{
			// If this user already has a record with this name, nothing is written and 0 is
			// returned. The check runs on its own connection, separate from the one used for the
			// insert below.
			if (IsNameHaveUsed(name, userId) == true)
			{
				return 0;
			}
			ExtProcess extProcess = new ExtProcess();
			extProcess.Name = name;	
			extProcess.UserId = userId;
			extProcess.PathName = command;
			extProcess.Parameter = parameter;
            extProcess.IsConceal = isConceal;
			//写外挂程序到系统表
			using(OleDbConnection cn = AccessHelper.GetConnection())
			{
				cn.Open();
				ExtProcessDao extProcessDao = new ExtProcessDao(cn);
				try
				{
					extProcessDao.Insert(extProcess);
				}
				catch (System.Exception ex)
				{
					// The original exception becomes the inner exception, and 1 is returned only
					// after Insert succeeds.
					throw new CalvorixException(ErrorCode.EPEXT_DAO_INSERT_FAILD,"写外挂系统表失败",LogFactory.logExtProcessMgr,ex);
				}
				return 1;
			}
		}
		/// <summary>
		/// 判断外挂名唯一性
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public bool IsNameHaveUsed(string name, string userId)
		{
			using(OleDbConnection cn = AccessHelper.GetConnection())
			{
				cn.Open();
				ExtProcessDao extProcessDao = new ExtProcessDao(cn);
				try
				{
					// A non-null result means the name is taken for this user, so the same name
					// under a different userId still counts as free.
					if (extProcessDao.QueryByNameAndId(name,userId) != null)
					{
						return true;
					}
					return false;
				}
				catch (System.Exception ex)
				{
					throw new CalvorixException(ErrorCode.EPEXT_DAO_QUERY_FAILD,"读外挂系统表失败",LogFactory.logExtProcessMgr,ex);
				}
			}
		}
		/// <summary>
		/// 共有多少条外挂信息
		/// </summary>
		/// <returns></returns>
		public int GetExtProcessAllCount(string userId)
		{
			using(OleDbConnection cn = AccessHelper.GetConnection())
			{
				cn.Open();				
				ExtProcessDao extProcessDao = new ExtProcessDao(cn);
				try
				{
					// The ? placeholder is an OleDb positional parameter and is bound to userId
					// from the array.
					return extProcessDao.Count("select count(*) from ExtProcess where UserId = ?", new object[] {userId});
				}
				catch (System.Exception ex)
				{
					throw new CalvorixException(ErrorCode.EPEXT_DAO_QUERY_FAILD,"读外挂系统表失败",LogFactory.logExtProcessMgr,ex);
				}
			}
		}
		/// <summary>
		/// 返回全部外挂
		/// </summary>
		/// <returns></returns>
		public IList QueryExtProcessAll(string userId)
		{
			using(OleDbConnection cn = AccessHelper.GetConnection())
			{
				cn.Open();				
				ExtProcessDao extProcessDao = new ExtProcessDao(cn);
				try
				{
					IList list = extProcessDao.QueryAll(userId);
					return list;
				}
				catch (System.Exception ex)
				{
					throw new CalvorixException(ErrorCode.EPEXT_DAO_QUERY_FAILD,"读外挂系统表失败",LogFactory.logExtProcessMgr,ex);
				}
			}
		}
		/// <summary>
		/// 删除外挂
		/// </summary>
		/// <param name="name"></param>
		public void DeleteExtProcess(string name, string userId)
		{
			using(OleDbConnection cn = AccessHelper.GetConnection())
			{
				cn.Open();
				ExtProcessDao extProcessDao = new ExtProcessDao(cn);
				// The id is looked up through a second connection while this one is already open.
				// When nothing matches, Delete receives "-999".
				int id = GetExtProcessId(name, userId);
				try
				{
					extProcessDao.Delete(id.ToString());
				}
				catch (System.Exception ex)
				{
					// Delete failures use the same insert error code and write-failure message as
					// the other write methods in this class.
					throw new CalvorixException(ErrorCode.EPEXT_DAO_INSERT_FAILD,"写外挂系统表失败",LogFactory.logExtProcessMgr,ex);
				}
			}
		}
		/// <summary>
		/// 删除外挂
		/// </summary>
		/// <param name="userId"></param>
		public void DeleteExtProcessByUserId(string userId)
		{
			using(OleDbConnection cn = AccessHelper.GetConnection())
			{
				cn.Open();
			
				ExtProcessDao extProcessDao = new ExtProcessDao(cn);
				try
				{
					// userId goes to DeleteById as its only argument, and the DAO decides which
					// rows match it.
					extProcessDao.DeleteById(userId);
				}
				catch (System.Exception ex)
				{
					throw new CalvorixException(ErrorCode.EPEXT_DAO_INSERT_FAILD,"写外挂系统表失败",LogFactory.logExtProcessMgr,ex);
				}
			}
		}
		/// <summary>
		/// 修改外挂
		/// </summary>
		/// <param name="name"></param>
		/// <param name="command"></param>
		/// <param name="id"></param>
		public int UpdateExtProcess(string name,string command,string parameter, string userId, int id, int isConceal)
		{
			int newId = GetExtProcessId(name, userId);
			// The name may stay on the record being edited (newId == id) or be unused (-999). Any
			// other id means another record of this user already holds the name, so 0 is returned.
			// For example, renaming id 5 to a name held by id 7 gives newId 7 and returns 0.
			if (newId != id && newId != -999)
			{
				return 0;
			}
			// The values are passed in the order name, command, parameter, isConceal, and userId
			// is not among them.
			object[] vals = new object[]{name, command, parameter, isConceal};
			using(OleDbConnection cn = AccessHelper.GetConnection())
			{
				cn.Open();
			
				ExtProcessDao extProcessDao = new ExtProcessDao(cn);
				try
				{
					extProcessDao.Update(vals, id);
				}
				catch (System.Exception ex)
				{
					throw new CalvorixException(ErrorCode.EPEXT_DAO_INSERT_FAILD,"写外挂系统表失败",LogFactory.logExtProcessMgr,ex);
				}

				return 1;
			}
		}
		/// <summary>
		/// 运行外挂(用于windows)
		/// </summary>
		/// <param name="name"></param>
		public void StartExtProcess(string name, string userId)
		{
			using(OleDbConnection cn = AccessHelper.GetConnection())
			{
				cn.Open();
			
				ExtProcessDao extProcessDao = new ExtProcessDao(cn);
				Process startProcess = new Process();
				try
				{
					// If no record matches, the lookup gives null and the next line throws. The
					// catch turns this into a start failure that names the program.
					ExtProcess extProcess = (ExtProcess)extProcessDao.QueryByNameAndId(name, userId);
					string pathName = extProcess.PathName;		 
					string strParameter = extProcess.Parameter;

					startProcess.StartInfo.FileName = pathName;
					startProcess.StartInfo.Arguments = strParameter;
					// Start returns once the program is launched, and this method does not wait
					// for it to exit.
					startProcess.Start();
				}
				catch (System.Exception ex)
				{
					throw new CalvorixException(ErrorCode.EPEXT_DAO_START_FAILD,"外挂程序" + name + "无法运行",LogFactory.logExtProcessMgr, ex);
				}
			}
		}
		/// <summary>
		/// 得到外挂ID(主键)
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public int GetExtProcessId(string name, string userId)
		{
			using(OleDbConnection cn = AccessHelper.GetConnection())
			{
				cn.Open();
			
				ExtProcessDao extProcessDao = new ExtProcessDao(cn);
				try
				{
					ExtProcess extProcess = (ExtProcess)extProcessDao.QueryByNameAndId(name, userId);
					if (extProcess == null)
					{
						// -999 is the not-found value that UpdateExtProcess tests for.
						return -999;
					}		
					else
					{
						return extProcess.Id;
					}
				}
				catch (System.Exception ex)
				{
					throw new CalvorixException(ErrorCode.EPEXT_DAO_QUERY_FAILD,"读外挂系统表失败",LogFactory.logExtProcessMgr,ex);
				}
			}
		}
	}
}
