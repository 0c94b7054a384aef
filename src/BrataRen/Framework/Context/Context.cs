using System.Collections.Generic;

namespace BrataRen.Framework.Context
{
    /// <summary>
    /// The named contexts of the app, each a map of keys to values. ContextBuilder fills them.
    /// </summary>
    public class Context
    {
        private static readonly Context instance = new Context();

        private readonly Dictionary<string, Dictionary<string, object>> contexts = new Dictionary<string, Dictionary<string, object>>();

        public static Context GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// The value under the key in the named context, or null when either is absent.
        /// </summary>
        public object GetData(string i_context, string i_key)
        {
            Dictionary<string, object> data;
            object value;
            if (contexts.TryGetValue(i_context, out data) && data.TryGetValue(i_key, out value))
            {
                return value;
            }
            return null;
        }

        public void PutData(string i_context, string i_key, object i_value, bool i_overwrite)
        {
            Dictionary<string, object> data;
            if (!contexts.TryGetValue(i_context, out data))
            {
                data = new Dictionary<string, object>();
                contexts[i_context] = data;
            }
            if (i_overwrite || !data.ContainsKey(i_key))
            {
                data[i_key] = i_value;
            }
        }
    }
}
