namespace BrataRen.MergeDragons
{
	public class GGTimerService
	{
		/// <summary>
		/// The seconds that the server's clock is ahead of the device's, set at authentication.
		/// </summary>
		public long RemoteLocalTimeDelta;
	}
}
