/*
 * Serializable per-player counters for invites, gifts and social dragon claims, plus their reset
 * times.
 */
using System;


namespace BrataRen.MergeDragons
{
	[System.Serializable]
	public class GGPlayer
	{
		public int socialDragonClaimed;
		public int invitesSent;
		public long inviteResetTime;
		public int giftsSent;
		public long giftResetTime;

	    public GGPlayer()
	    {
	    }
	}
}
