using UnityEngine;

public static class GuiManager
{
    /// <summary>
    /// Shows the message as an error; here it goes to the error log.
    /// </summary>
    public static void ErrorMessage(string message)
    {
        Debug.LogError(message);
    }
}
