using System;
using System.Collections.Generic;
using BrataRen.Framework.GGAnalytics.SDK;

namespace BrataRen.MergeDragons
{
	public static class Currencies
	{
		/// <summary>
		/// Adds the amount to the player's balance in the save data and returns the part that could not
		/// be credited: what goes past the currency's base storage, where it has one.
		/// </summary>
		public static int Credit(CurrencyID i_currency, int i_amount, EnumEconEarnType i_earnType, object i_source, object i_item, object i_extraData)
		{
			Dictionary<CurrencyID, int> balances = SaveData_PlayerData.GetSaveDataObject().balances;
			int balance;
			balances.TryGetValue(i_currency, out balance);

			int credited = i_amount;
			int baseStorage;
			if (Globals.CurrencyBaseStorageAmounts.TryGetValue(i_currency, out baseStorage))
			{
				credited = Math.Max(Math.Min(i_amount, baseStorage - balance), 0);
			}

			balances[i_currency] = balance + credited;
			return i_amount - credited;
		}
	}
}
