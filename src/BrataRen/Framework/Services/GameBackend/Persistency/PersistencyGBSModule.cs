/*
 * Sends one key and value to the backend's SetPersistedValue call as JSON, tagged with the client
 * ID; GGLocalDB calls it only once that ID is set.
 */
using BrataRen.MergeDragons;
using GameSparks;
using Newtonsoft.Json;
using UnityEngine;

namespace BrataRen.Framework.Services.GameBackend.Persistency
{
    /// <summary>
    /// Keeps the player's keys on the backend.
    /// </summary>
    public class PersistencyGBSModule
    {
        public void SetValue(string i_key, string i_value)
        {
            var request = new { ggClientID = GGServices.GetGameBackendService().ClientID, key = i_key, value = i_value };
            // The reply is ignored, and a failure is only logged, with no retry.
            GameSparksServer.Instance.Send("SetPersistedValue", JsonConvert.SerializeObject(request),
                i_response => { },
                i_error => Debug.LogError("[PersistencyGBSModule] " + i_key + " was not stored: " + i_error));
        }
    }
}
