using System.Collections;

namespace com.obvolor.BellaLio.Txt
{
	/// <summary>
	/// Internal contract: produce an IList, and build text from a Hashtable.
	/// </summary>
	internal interface ITxtTranslatable
	{
		IList TxtTranslate();
		string GetWritingTxt( Hashtable table );
	}
}
