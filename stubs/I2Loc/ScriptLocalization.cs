// Stand-in for the I2 Localization plug-in (I2.Loc): its generated term class, with English texts.
namespace I2.Loc
{
    public static class ScriptLocalization
    {
        public static class Script
        {
            public static string Friend_Social_Dragon_Come_Back { get { return "Your friend dragon comes back in {0}"; } }

            public static string Event_Camp_Side_Button_Before { get { return "Starts in {0}"; } }
        }
    }
}
