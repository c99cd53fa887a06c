/*
 * Declares delegate signatures for handlers taking a message string, a count, or a
 * CommAdapterEventArg for send and receive events.
 */
namespace com.obvolor.CALVORIX.CommonTool
{
	#region Event Definition
	public delegate void EventOnMessageIn(string Message);
	public delegate void EventOnSum(int Count);
	public delegate void EventOnSend(SendRsv.Utility.CommAdapterEventArg e);
	public delegate void EventOnRsv(SendRsv.Utility.CommAdapterEventArg e);
	#endregion Event Difinition
}
