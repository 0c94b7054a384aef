/*
 * Checks how the dragon sleeping version in the settings context maps to sleeping-time and
 * work-capacity variants. Each test initializes the contexts first and then writes the version
 * through ContextBuilder. Writing null afterwards returns the version to 0, so later tests see
 * sleeping switched off. Versions 1, 5, 9 and 12 each pick a fixed pair, while 13 logs an error
 * for each lookup and falls back to High and Low.
 */
using BrataRen.Framework.Context;
using BrataRen.MergeDragons;
using Xunit;
using static BrataRen.MergeDragons.SleepingTimeData;

public class SettingsTests
{
    /// <summary>
    /// Context and key under which the sleeping version is stored.
    /// </summary>
    const string Ctx = MDConsts.SETTINGS__CONTEXT_KEY, Key = MDConsts.SETTINGS__KEY__DRAGON_SLEEPING_VARIANT;

    /// <summary>
    /// Opens the settings context, puts the value under the version key and closes the context in
    /// one chain.
    /// </summary>
    static void SetVersion(object v) => ContextBuilder.Create().BeginContext(Ctx).PutData(Key, v).EndContext();

    [Fact]
    public void Initialized_WithoutAVersion_SleepingIsOff()
    {
        ContextInitializer.Initialize();
        // With nothing stored, the version reads 0 and the new sleeping is inactive.
        Assert.Equal(0, MergeDragonsAppConfig.DRAGON_SLEEPING_VERSION);
        Assert.False(MergeDragonsAppConfig.IS_NEW_DRAGON_SLEEPING_ACTIVE);
    }

    [Theory]
    [InlineData(1, SleepingTimeVariant.Low, WorkCapacityVariant.VeryLow)]
    [InlineData(5, SleepingTimeVariant.Mid, WorkCapacityVariant.Low)]
    [InlineData(9, SleepingTimeVariant.High, WorkCapacityVariant.Mid)]
    [InlineData(12, SleepingTimeVariant.High, WorkCapacityVariant.High)]
    public void Version_GivesItsVariants(int v, SleepingTimeVariant sleep, WorkCapacityVariant work)
    {
        ContextInitializer.Initialize();
        SetVersion(v);
        // The finally block writes null back, so the version does not leak into other tests.
        try
        {
            Assert.True(MergeDragonsAppConfig.IS_NEW_DRAGON_SLEEPING_ACTIVE);
            Assert.Equal(sleep, MergeDragonsAppConfig.GetSleepingTimeVariant());
            Assert.Equal(work, MergeDragonsAppConfig.GetWorkCapacityVariant());
        }
        finally { SetVersion(null); }
    }

    [Fact]
    public void UnknownVersion_LogsErrors_AndGivesHighAndLow()
    {
        ContextInitializer.Initialize();
        SetVersion(13);
        try
        {
            SleepingTimeVariant sleep = default;
            WorkCapacityVariant work = default;
            // GameStart.Log runs the action and returns the text logged while it ran, so the
            // errors from both lookups can be checked.
            string log = GameStart.Log(() =>
            {
                sleep = MergeDragonsAppConfig.GetSleepingTimeVariant();
                work = MergeDragonsAppConfig.GetWorkCapacityVariant();
            });
            Assert.Equal((SleepingTimeVariant.High, WorkCapacityVariant.Low), (sleep, work));
            Assert.Contains("Sleeping time variant not defined for version: 13", log);
            Assert.Contains("Work capacity variant not defined for version: 13", log);
        }
        finally { SetVersion(null); }
        // Once null is written back, the version reads 0 again.
        Assert.Equal(0, MergeDragonsAppConfig.DRAGON_SLEEPING_VERSION);
    }

    [Fact]
    public void Initialize_KeepsASharedSecretAlreadyPut()
    {
        // A value put before Initialize is still the one read after it, as the assertion shows.
        ContextBuilder.Create().BeginContext("ctx/common").PutData("shared_s", "mine").EndContext();
        try
        {
            ContextInitializer.Initialize();
            Assert.Equal("mine", Context.GetInstance().GetData("ctx/common", "shared_s"));
        }
        finally { ContextBuilder.Create().BeginContext("ctx/common").PutData("shared_s", "SHARED_SECRET_PLACEHOLDER").EndContext(); }
    }
}
