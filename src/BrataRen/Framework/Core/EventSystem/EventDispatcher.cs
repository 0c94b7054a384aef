using System;
using System.Collections.Generic;

namespace BrataRen.Framework.Core.EventSystem
{
    /// <summary>
    /// Calls the handlers registered for an event type when that event is dispatched.
    /// </summary>
    public static class EventDispatcher
    {
        private class Listener
        {
            public Action<string, Dictionary<string, object>> Handler;
            public bool Once;
        }

        private static readonly Dictionary<string, List<Listener>> listeners = new Dictionary<string, List<Listener>>();

        /// <summary>
        /// With i_once true, the handler is removed after its first call.
        /// </summary>
        public static void AddEventListener(string i_eventType, Action<string, Dictionary<string, object>> i_handler, bool i_once)
        {
            List<Listener> list;
            if (!listeners.TryGetValue(i_eventType, out list))
            {
                list = new List<Listener>();
                listeners[i_eventType] = list;
            }
            list.Add(new Listener { Handler = i_handler, Once = i_once });
        }

        public static void RemoveEventListener(string i_eventType, Action<string, Dictionary<string, object>> i_handler)
        {
            List<Listener> list;
            if (listeners.TryGetValue(i_eventType, out list))
            {
                list.RemoveAll(listener => listener.Handler == i_handler);
            }
        }

        public static void DispatchEvent(string i_eventType, Dictionary<string, object> i_payload)
        {
            List<Listener> list;
            if (!listeners.TryGetValue(i_eventType, out list))
            {
                return;
            }
            // A copy, so that a handler may remove itself while it is being called.
            foreach (Listener listener in list.ToArray())
            {
                if (listener.Once)
                {
                    list.Remove(listener);
                }
                listener.Handler(i_eventType, i_payload);
            }
        }
    }
}
