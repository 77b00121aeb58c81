namespace MotionControlInterface.Drive.Utilities.GUI
{
    /// <summary>
    /// Help topics of the help file; each value is the topic's position in HelpSupport's list of
    /// pages.
    /// </summary>
    public enum CHMContentKeys
    {
        CONTENT_COMMUNICATION = 17,
        CONTENT_SUPPORTED_OPERATION_MODES = 24
    }
}
