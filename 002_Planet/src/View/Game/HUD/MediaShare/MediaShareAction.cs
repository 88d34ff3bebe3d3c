/*
 * TakeScreenshot is 0 and so is the default value; None is 3.
 */
namespace Planet.View.Game.HUD.MediaShare
{
    public enum MediaShareAction
    {
        TakeScreenshot,
        StartRecording,
        StopRecording,
        None,
    }
}
