namespace Planet
{
    /// <summary>
    /// Android immersive mode: hides the system navigation bar. Other platforms have none, so
    /// nothing is done there.
    /// </summary>
    public static class ImmersiveModeEnabler
    {
        public static void HideNavigationBar()
        {
        }
    }
}
