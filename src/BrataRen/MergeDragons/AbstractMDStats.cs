/*
 * Base for stat holders that keep values in a string-keyed map. Subclasses implement Reset and can
 * call HardReset to empty the map.
 */
using System;
using BrataRen.Framework.Common;

namespace BrataRen.MergeDragons
{
    public abstract class AbstractMDStats : IMDStats
    {
        protected KeyValueContainer<string, Object> statMap = new KeyValueContainer<string, object>();

        public abstract void Reset();

        protected AbstractMDStats()
        {
        }

        /// <summary>
        /// Clears the existing map, or builds a new one if a subclass has set the field to null.
        /// </summary>
        protected void HardReset()
        {
            if (statMap != null)
            {
                statMap.Clear();
            }
            else
            {
                statMap = new KeyValueContainer<string, Object>();
            }
        }
    }
}
