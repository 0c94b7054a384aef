namespace BrataRen.MergeDragons
{
    /// <summary>
    /// The variants of the dragon sleeping test; MergeDragonsAppConfig picks them by version.
    /// </summary>
    public class SleepingTimeData
    {
        public enum SleepingTimeVariant
        {
            Low,
            Mid,
            High
        }

        public enum WorkCapacityVariant
        {
            VeryLow,
            Low,
            Mid,
            High
        }
    }
}
