using System.Collections.Generic;

namespace BrataRen.Framework.Common
{
    /// <summary>
    /// A map of keys to values.
    /// </summary>
    public class KeyValueContainer<TKey, TValue> : Dictionary<TKey, TValue>
    {
    }
}
