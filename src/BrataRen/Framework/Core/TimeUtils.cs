using System;

namespace BrataRen.Framework.Core
{
    public static class TimeUtils
    {
        /// <summary>
        /// Now as Unix time, in whole seconds.
        /// </summary>
        public static long GetEpochTimestamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }
    }
}
