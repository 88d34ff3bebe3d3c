namespace Planet.Enums
{
    /// <summary>
    /// Resources paths of prefabs, for [Resource] attributes.
    /// </summary>
    public static class ResourcesPaths
    {
        public const string ArmorWindowResourcePath = "Prefabs/View/Game/Toolbox/ArmorWindow";
        public const string ChestWindowResourcePath = "Prefabs/View/Game/Toolbox/ChestWindow";
    }
}
