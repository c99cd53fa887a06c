// Stand-in server: the portal's update service WsUpdateMgr (/calvorix/WsUpdateMgr), with the methods
// and parameter names of the client proxy com.obvolor.CALVORIX.EPUpdate.WebService.WsUpdateMgr.
// checkUpdate answers, for each product the client asks about and the account may use, the releases of
// updates.xml newer than the client's product version with their units newer than the client's; their files
// are served under /calvorix/files/.
using System;
using System.Collections.Generic;
using com.obvolor.CALVORIX.CalvorixCommon;
using com.obvolor.CALVORIX.EPUpdate.WebService;

namespace CalvorixServer
{
	public class WsUpdateMgr
	{
		private readonly Store store;

		public WsUpdateMgr(Store store)
		{
			this.store = store;
		}

		public UserAuthInfo testConn()
		{
			return new UserAuthInfo();
		}

		public UpdateInfo checkUpdate(ReqUpdateInfo reqUpdateInfo)
		{
			UpdateInfo info = new UpdateInfo();
			info.failInfo = new FailInfo();
			info.userAuthInfo = reqUpdateInfo.userAuthInfo;
			Account a = store.Load<Accounts>("accounts.xml").Find(reqUpdateInfo.userAuthInfo.userId);
			if (a == null || !a.Registered || a.Pwd != Encryptor.Decrypt(reqUpdateInfo.userAuthInfo.pwd, ""))
			{
				info.failInfo.errorCode = "INVALID_IDENTIFY_ERR";
				return info;
			}
			List<PrdInfo> answer = new List<PrdInfo>();
			Updates updates = store.Load<Updates>("updates.xml");
			foreach (ReqPrdInfo req in reqUpdateInfo.reqprdArray ?? new ReqPrdInfo[0])
			{
				if (req.prdId != "CALVORIX" && !a.Products.Exists(p => p.PrdId == req.prdId))
				{
					info.failInfo.errorCode = "INVALID_PRODUCTID_ERR";
					continue;
				}
				foreach (Release release in updates.List)
				{
					if (release.PrdId != req.prdId || new Version(req.prdVer ?? "0.0") >= new Version(release.PrdVer)) continue;
					List<UnitInfo> units = new List<UnitInfo>();
					foreach (ReleaseUnit u in release.Units)
					{
						ReqUnitInfo have = Array.Find(req.unitArray ?? new ReqUnitInfo[0], r => r.unitName == u.UnitName);
						if (have != null && Compare(u.UnitVer, have.unitVer) <= 0) continue;
						UnitInfo unit = new UnitInfo();
						unit.unitId = u.UnitName;
						unit.unitName = u.UnitName;
						unit.unitVer = u.UnitVer;
						unit.optType = u.OptType;
						unit.dir = u.Dir ?? "";
						unit.url = "/calvorix/files/" + u.File;
						unit.failInof = new FailInfo();
						units.Add(unit);
					}
					if (units.Count == 0) continue;
					PrdInfo prd = new PrdInfo();
					prd.prdId = release.PrdId;
					prd.prdVer = release.PrdVer;
					prd.prdVerId = release.PrdVerId;
					prd.isCompelling = release.Compelling;
					prd.unitArray = units.ToArray();
					prd.failInfo = new FailInfo();
					answer.Add(prd);
				}
			}
			info.prdArray = answer.ToArray();
			return info;
		}

		// dotted version numbers compared part by part
		private static int Compare(string a, string b)
		{
			string[] x = (a ?? "").Split('.'), y = (b ?? "").Split('.');
			for (int i = 0; i < Math.Max(x.Length, y.Length); i++)
			{
				int p, q;
				int.TryParse(i < x.Length ? x[i] : "0", out p);
				int.TryParse(i < y.Length ? y[i] : "0", out q);
				if (p != q) return p.CompareTo(q);
			}
			return 0;
		}
	}
}
