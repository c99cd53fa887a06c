// Stand-in server: the portal's account registration service WsRegMgr (/calvorix/WsRegMgr), with the
// methods and parameter names of the client proxy UserManager.WsRegMgr. Passwords come DES-encrypted
// by the client's Encryptor; accounts.xml keeps them plain.
using UserManager.WsRegMgr;
using com.obvolor.CALVORIX.CalvorixCommon;

namespace CalvorixServer
{
	public class WsRegMgr
	{
		private readonly Store store;

		public WsRegMgr(Store store)
		{
			this.store = store;
		}

		// the account, or the reason it is refused
		private Account Check(Accounts accounts, string userId, string pwd, out FailInfo fail)
		{
			fail = new FailInfo();
			Account a = accounts.Find(userId);
			if (a == null)
			{
				fail.errorCode = "INVALID_USER_ERR";
				fail.errorMsg = "用户 " + userId + " 不存在";
			}
			else if (a.Pwd != Encryptor.Decrypt(pwd, ""))
			{
				fail.errorCode = "INVALID_PWD_ERR";
				fail.errorMsg = "用户口令错误";
				a = null;
			}
			return a;
		}

		private static UserRegInfo Info(Account a, FailInfo fail)
		{
			UserRegInfo r = new UserRegInfo();
			r.failInfo = fail;
			if (a == null) return r;
			r.userId = a.UserId;
			r.corpName = a.CorpName;
			r.address = a.Address;
			r.phone = a.Phone;
			r.zipCode = a.ZipCode;
			r.contactPerson = a.ContactPerson;
			r.userPrdArray = a.Products.ConvertAll(p =>
			{
				UserPrdInfo info = new UserPrdInfo();
				info.prdId = p.PrdId;
				info.prdName = p.PrdName;
				info.prdCategory = p.PrdCategory;
				return info;
			}).ToArray();
			return r;
		}

		public UserRegInfo preRegister(string userId, string user_pwd, string prd_id)
		{
			FailInfo fail;
			return Info(Check(store.Load<Accounts>("accounts.xml"), userId, user_pwd, out fail), fail);
		}

		public FailInfo register(string userId, string user_pwd, string prd_id)
		{
			return SetRegistered(userId, user_pwd, true);
		}

		public FailInfo unregister(string userId, string user_pwd, string prd_id)
		{
			return SetRegistered(userId, user_pwd, false);
		}

		private FailInfo SetRegistered(string userId, string pwd, bool registered)
		{
			Accounts accounts = store.Load<Accounts>("accounts.xml");
			FailInfo fail;
			Account a = Check(accounts, userId, pwd, out fail);
			if (a != null)
			{
				a.Registered = registered;
				store.Save("accounts.xml", accounts);
			}
			return fail;
		}

		public UserRegInfo updateRegistration(string userId, string user_pwd, string prd_id)
		{
			FailInfo fail;
			Account a = Check(store.Load<Accounts>("accounts.xml"), userId, user_pwd, out fail);
			if (a != null && !a.Registered)
			{
				fail.errorCode = "NOT_REGISTERED_ERR";
				fail.errorMsg = "帐号 " + userId + " 尚未注册";
				a = null;
			}
			return Info(a, fail);
		}

		public FailInfo changePwd(string userId, string oldPwd, string newPwd, string contactPerson)
		{
			Accounts accounts = store.Load<Accounts>("accounts.xml");
			FailInfo fail;
			Account a = Check(accounts, userId, oldPwd, out fail);
			if (a != null)
			{
				a.Pwd = Encryptor.Decrypt(newPwd, "");
				store.Save("accounts.xml", accounts);
			}
			return fail;
		}
	}
}
