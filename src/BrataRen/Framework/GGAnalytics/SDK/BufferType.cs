/*
 * An enum of buffer types whose only member is ASYNC.
 */
namespace BrataRen.Framework.GGAnalytics.SDK
{
    public enum BufferType
    {
        ASYNC
    }
}
