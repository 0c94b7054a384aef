namespace BrataRen.Framework.Services.GameBackend.LiveEvent
{
    /// <summary>
    /// A backend module that the game enables and does not call here.
    /// </summary>
    public class LiveEventGBSModule
    {
    }
}
