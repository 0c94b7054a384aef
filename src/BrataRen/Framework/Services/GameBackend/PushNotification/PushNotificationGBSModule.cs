namespace BrataRen.Framework.Services.GameBackend.PushNotification
{
    /// <summary>
    /// A backend module that the game enables and does not call here.
    /// </summary>
    public class PushNotificationGBSModule
    {
    }
}
