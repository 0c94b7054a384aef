using System;
using System.Collections.Generic;
using BrataRen.Framework.Core;
using BrataRen.Framework.Core.EventSystem;
using BrataRen.MergeDragons;
using GameSparks;
using UnityEngine;

namespace BrataRen.Framework.Services.GameBackend
{
    /// <summary>
    /// The game backend: creates the modules that ctx/gamebackend lists, authenticates this device and then
    /// dispatches "ggevent-gbs-auth-success".
    /// </summary>
    public class GameBackendService
    {
        private const string DEVICE_ID_KEY = "gbs/deviceid";

        private readonly List<object> modules = new List<object>();

        /// <summary>
        /// The authenticated player's client ID; null until the device is authenticated.
        /// </summary>
        public string ClientID { get; private set; }

        /// <summary>
        /// The backend's error when authentication failed; null otherwise.
        /// </summary>
        public string AuthenticationError { get; private set; }

        public GameBackendService()
        {
            foreach (Type moduleType in (List<Type>)Context.Context.GetInstance().GetData("ctx/gamebackend", "enabledModules"))
            {
                modules.Add(Activator.CreateInstance(moduleType));
            }
        }

        public static void LogMock(string i_message)
        {
            Debug.Log(i_message);
        }

        public T GetModule<T>() where T : class
        {
            foreach (object module in modules)
            {
                if (module is T)
                    return (T)module;
            }
            return null;
        }

        /// <summary>
        /// Authenticates this device, whose ID is made once and kept in the local store.
        /// </summary>
        public void Start()
        {
            string deviceID = GGServices.GetDB().GetString(DEVICE_ID_KEY, null);
            if (deviceID == null)
            {
                deviceID = Guid.NewGuid().ToString("N");
                GGServices.GetDB().SetString(DEVICE_ID_KEY, deviceID, false);
            }

            GameSparksServer.Instance.Authenticate(deviceID,
                (i_clientID, i_serverTime) =>
                {
                    ClientID = i_clientID;
                    GGServices.GetTimerService().RemoteLocalTimeDelta = i_serverTime - TimeUtils.GetEpochTimestamp();
                    Debug.Log("[GameBackendService] Device authenticated as player " + i_clientID);
                    EventDispatcher.DispatchEvent("ggevent-gbs-auth-success", new Dictionary<string, object> { { "ggClientID", i_clientID } });
                },
                i_error =>
                {
                    AuthenticationError = i_error;
                    Debug.LogError("[GameBackendService] Authentication failed: " + i_error);
                });
        }
    }
}
