/*
 * Variant IDs; Variant2_Normal is zero, so it is also this enum's default value.
 */
namespace BrataRen.MergeDragons
{
    public enum ChallengeLevelV2VariantID
    {
        Variant2_Normal = 0
    }
}
