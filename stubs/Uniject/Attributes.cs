// Stand-in for the Uniject fork: the attributes that tell injection where a Unity object comes from.
using System;

namespace Uniject
{
    /// <summary>
    /// On a TestableComponent field or property: the child at Path under the component's object
    /// (null or "" = the object itself). On a TestableGameObject parameter: the scene object at Path.
    /// A missing path is created as empty child objects.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter)]
    public class SpecifyAttribute : Attribute
    {
        public SpecifyAttribute() { }

        public SpecifyAttribute(string path)
        {
            Path = path;
        }

        public string Path { get; set; }

        public bool CreateIfMissing { get; set; }
    }
}

/// <summary>
/// On a constructor parameter: a TestableGameObject instantiated from Resources.Load(Path) under the
/// scene object at ScenePath, or (through ResourceProvider) the asset at Path itself.
/// </summary>
[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property)]
public class Resource : Attribute
{
    public Resource(string path)
    {
        Path = path;
    }

    public string Path { get; private set; }

    /// <summary>Scene path of the parent; null or "" puts the instance at the scene root.</summary>
    public string ScenePath { get; set; }

    /// <summary>Name of the instance; defaults to the last segment of Path.</summary>
    public string Name { get; set; }

    /// <summary>Reuse an existing object of that name under ScenePath instead of instantiating.</summary>
    public bool DontCreateDuplicates { get; set; }
}
