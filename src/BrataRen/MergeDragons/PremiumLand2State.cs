namespace BrataRen.MergeDragons
{
    /// <summary>
    /// The values of MergeDragonsAppConfig.PREMIUM_LAND_2_STATE, an int.
    /// </summary>
    public static class PremiumLand2State
    {
        public const int NotInTestGroup = 0;
    }
}
