/*
 * Maps an operation type code to a new IUpdater instance on each call.
 */
using com.obvolor.CALVORIX.EPUpdate.Constants;

namespace com.obvolor.CALVORIX.EPUpdate.BLL.Updater
{
	public class UpdaterFactory
	{
		public UpdaterFactory()
		{
			
		}
		public static IUpdater GetUpdater(int optType)
		{
			switch(optType)
			{
				case 0:
					return new OverlapUpdater();
				case 1:
					return new RegGacUpdater();
				case 2:
					return new ExecSqlUpdater();
				case 3:
					return new ZipUpdater();
				// Any code outside 0 to 3 falls back to OverlapUpdater, the same as 0.
				default:
					return new OverlapUpdater();
			}
		}
	}
}
