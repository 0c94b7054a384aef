/*
 * An enum whose only member is WEAK.
 */
namespace BrataRen.Framework.Services.ABTest
{
    public enum EnumTestImplPolicy
    {
        WEAK
    }
}
