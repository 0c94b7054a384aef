/*
 * Stores A/B-test overrides for chalice settings and serves them, falling back to defaults when
 * none exist. SetChaliceData converts a JObject payload to ChaliceTestData, writes it as JSON to
 * the settings store with a remote update, then drops the cache. GetChaliceData lazily reads and
 * deserializes that string and caches the result. Each getter uses an override field only when
 * stored data exists and the field is set; otherwise it returns a default.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace BrataRen.MergeDragons
{
	public class ChaliceTestManager
	{
		private static ChaliceTestData chaliceDataCached = null;

		public static ChaliceTestData GetChaliceData ()
		{
			if (chaliceDataCached != null)
			{
				return chaliceDataCached;
			}

			var storedChaliceDataString = GGServices.GetDB().GetString(MDConsts.SETTINGS__KEY__CHALICE_DATA, null);
			if (string.IsNullOrEmpty(storedChaliceDataString))
			{
				return null;
			}

			// A failed parse returns null, so nothing is cached and the next call reads and parses
			// the store again.
			chaliceDataCached = Deserialize(storedChaliceDataString);

			return chaliceDataCached;
		}

		public static void SetChaliceData (object abDatumValue)
		{
			var chaliceData = ParseData(abDatumValue);

			if (chaliceData == null)
			{
				Debug.Log("[CHALICE] Invalid chalice data received from ab test");
				return;
			}

			GGServices.GetDB().SetString(MDConsts.SETTINGS__KEY__CHALICE_DATA, Serialize(chaliceData), updateRemote: true);
			// Clearing the cache makes the next GetChaliceData reload the string just written.
			chaliceDataCached = null;
		}

		public static int GetChaliceCap ()
		{
			if (HasChaliceData() && GetChaliceData().chaliceCap != null)
			{
				return (int)GetChaliceData().chaliceCap;
			}

			return Globals.CurrencyBaseStorageAmounts[CurrencyID.Energy];
		}

		public static int GetChaliceStartingCount ()
		{
			if (HasChaliceData() && GetChaliceData().startingChaliceCount != null)
			{
				return (int)GetChaliceData().startingChaliceCount;
			}

			// The default is the base energy storage plus 8; a base of 100 would give 108.
			return Globals.CurrencyBaseStorageAmounts[CurrencyID.Energy] + 8;
		}

		public static int GetChaliceRefreshDurationInSeconds (int defaultDuration)
		{
			if (HasChaliceData() && GetChaliceData().chaliceRefreshDurationSeconds != null)
			{
				return (int)GetChaliceData().chaliceRefreshDurationSeconds;
			}
			
			return defaultDuration;
		}

		public static int GetChaliceCostForLevel (string levelId, int defaultCost)
		{
			// A null dictionary or a missing levelId both fall through to defaultCost.
			if (HasChaliceData() && GetChaliceData().chaliceCostByLevelId != null && GetChaliceData().chaliceCostByLevelId.ContainsKey(levelId))
			{
				return GetChaliceData().chaliceCostByLevelId[levelId];
			}
			
			return defaultCost;
		}

		private static ChaliceTestData ParseData (object abTestData)
		{
			// Any payload that is not a JObject, null included, yields null, which SetChaliceData
			// logs and ignores.
			var chaliceDataJObj = abTestData as JObject;

			if (chaliceDataJObj == null)
			{
				return null;
			}

			return chaliceDataJObj.ToObject<ChaliceTestData>();
		}

		private static string Serialize(ChaliceTestData data)
		{
			try
			{
				return JsonConvert.SerializeObject(data);
			} 
			catch(Exception e)
			{
				Debug.LogError("[CHALICE] Exception while serializing chalice data: " + e);
				return null;
			}
		}

		private static ChaliceTestData Deserialize(string chaliceDataString)
		{
			try
			{
				return JsonConvert.DeserializeObject<ChaliceTestData>(chaliceDataString);
			} 
			catch(Exception e)
			{
				Debug.LogError("[CHALICE] Exception while deserialing chalice data: " + e);
				return null;
			}
		}

		private static bool HasChaliceData ()
		{
			return !(GetChaliceData() == null);
		}
	}

	/// <summary>
	/// Each field left null in the JSON means that setting keeps its default.
	/// </summary>
	public class ChaliceTestData
	{
		// Data
		public int? chaliceCap;
		public int? startingChaliceCount;
		public int? chaliceRefreshDurationSeconds;
		public Dictionary<string, int> chaliceCostByLevelId;
	}
}
