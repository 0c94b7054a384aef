using BrataRen.Framework.GGAnalytics.SDK;
using UnityEngine;

namespace BrataRen.MergeDragons
{
	public static class GGAnalyticsHelper
	{
		/// <summary>
		/// The analytics servers can't be had here: one log line stands in for sending the event.
		/// </summary>
		public static void SendCRMCodeRedeemEconEarnEvent(CurrencyID i_currency, int i_amount, string i_code)
		{
			Debug.Log(string.Format("[Analytics] Econ earn {0}: {1} {2} for code {3}", EnumEconEarnType.CRM_CODE_REDEEM, i_amount, i_currency, i_code));
		}
	}
}
