namespace Dalrivex.Uploader.IU_KeyRequester.Screens
{
    /// <summary>
    /// Screens of the key requester. Each name with "Screen" appended is the screen's class name.
    /// </summary>
    public enum ScreenType
    {
        Login,
        Progress,
        LicenseKeys
    }
}
