namespace BrataRen.MergeDragons
{
    /// <summary>
    /// A container of stats that can be reset.
    /// </summary>
    public interface IMDStats
    {
        void Reset();
    }
}
