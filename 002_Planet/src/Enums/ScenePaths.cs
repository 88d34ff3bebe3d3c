namespace Planet.Enums
{
    /// <summary>
    /// Scene hierarchy paths, for the ScenePath of [Resource] attributes.
    /// </summary>
    public static class ScenePaths
    {
        public const string ToolboxPath = Constants.Uniject.UiRootToolbox;
    }
}
