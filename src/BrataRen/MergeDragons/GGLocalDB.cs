using System.Collections.Generic;
using System.IO;
using BrataRen.Framework.Services.GameBackend;
using BrataRen.Framework.Services.GameBackend.Persistency;
using Newtonsoft.Json;
using UnityEngine;

namespace BrataRen.MergeDragons
{
	/// <summary>
	/// The game's local store of string keys and values, kept in one JSON file under
	/// Application.persistentDataPath so that they survive a restart.
	/// </summary>
	public class GGLocalDB
	{
		private readonly string filePath = Path.Combine(Application.persistentDataPath, "localdb.json");
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public GGLocalDB()
		{
			if (File.Exists(filePath))
			{
				values = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(filePath));
			}
		}

		public string GetString(string i_key, string i_default)
		{
			string value;
			return values.TryGetValue(i_key, out value) ? value : i_default;
		}

		/// <summary>
		/// With updateRemote true, the key and value also go to the backend once the device is
		/// authenticated.
		/// </summary>
		public void SetString(string i_key, string i_value, bool updateRemote)
		{
			values[i_key] = i_value;
			Directory.CreateDirectory(Path.GetDirectoryName(filePath));
			File.WriteAllText(filePath, JsonConvert.SerializeObject(values));

			GameBackendService backend = GGServices.GetGameBackendService();
			if (updateRemote && backend.ClientID != null)
			{
				backend.GetModule<PersistencyGBSModule>().SetValue(i_key, i_value);
			}
		}
	}
}
