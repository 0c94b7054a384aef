using UnityEngine;

namespace BrataRen.Framework.Services
{
    /// <summary>
    /// The base of the app's services: the configuration it was made with and a logger naming it.
    /// </summary>
    public abstract class AbstractService
    {
        public class ServiceLogger
        {
            private readonly string serviceName;

            public ServiceLogger(string i_serviceName)
            {
                serviceName = i_serviceName;
            }

            public void Info(string i_message)
            {
                Debug.Log("[" + serviceName + "] " + i_message);
            }
        }

        protected readonly object config;
        protected readonly ServiceLogger logger;

        protected AbstractService(object i_config)
        {
            config = i_config;
            logger = new ServiceLogger(GetType().Name);
        }
    }
}
