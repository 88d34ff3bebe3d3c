// Stand-in for the Uniject fork: resolves [Specify] members and scene paths. Prefabs here are blank
// placeholders, so a child path that is missing is created (empty GameObjects named by the path
// segments) and a component asked for is added when the object lacks it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ninject;
using Ninject.Parameters;
using UnityEngine;

namespace Uniject.Impl
{
    internal static class Specifier
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>Fills every [Specify] field and property, from the most derived class up.</summary>
        public static void Inject(TestableComponent component, GameObject go)
        {
            var seen = new HashSet<string>();
            for (Type t = component.GetType(); t != typeof(TestableComponent); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(Members))
                {
                    SpecifyAttribute a = f.GetCustomAttribute<SpecifyAttribute>();
                    if (a != null)
                        f.SetValue(component, Resolve(f.FieldType, Child(go, a.Path)));
                }
                foreach (PropertyInfo p in t.GetProperties(Members))
                {
                    SpecifyAttribute a = p.GetCustomAttribute<SpecifyAttribute>();
                    if (a != null && seen.Add(p.Name))
                        p.SetValue(component, Resolve(p.PropertyType, Child(go, a.Path)));
                }
            }
        }

        /// <summary>
        /// What a member of the given type means on that object: the object itself (GameObject,
        /// TestableGameObject, ITransform, Transform), its component (added if missing), all such
        /// components below it (arrays), or else a kernel-built instance (a TestableComponent) that
        /// lives on the object.
        /// </summary>
        private static object Resolve(Type type, GameObject go)
        {
            if (type == typeof(GameObject))
                return go;
            if (type == typeof(TestableGameObject))
                return new UnityGameObject(go);
            if (type == typeof(ITransform))
                return new UnityTransform(go);
            if (type == typeof(Transform))
                return go.transform;
            if (type.IsArray)
            {
                Component[] found = go.GetComponentsInChildren(type.GetElementType(), true);
                Array array = Array.CreateInstance(type.GetElementType(), found.Length);
                Array.Copy(found, array, found.Length);
                return array;
            }
            if (typeof(Component).IsAssignableFrom(type))
                return go.GetComponent(type) ?? go.AddComponent(Concrete(type));
            return UnityModule.CurrentKernel.Get(type,
                new TypeMatchingConstructorArgument(typeof(TestableGameObject), (context, target) => new UnityGameObject(go)));
        }

        /// <summary>An abstract component type (e.g. Renderer) is added as its first concrete kind.</summary>
        private static Type Concrete(Type type)
        {
            return !type.IsAbstract ? type : type.Assembly.GetTypes().First(t => type.IsAssignableFrom(t) && !t.IsAbstract);
        }

        /// <summary>The object at path below root ("" or null: root itself), created if missing.</summary>
        public static GameObject Child(GameObject root, string path)
        {
            if (string.IsNullOrEmpty(path))
                return root;
            GameObject current = root;
            foreach (string segment in path.Split('/'))
            {
                Transform child = current.transform.Find(segment);
                if (child == null)
                {
                    child = new GameObject(segment).transform;
                    PlayerLoop.MarkBlank(child.gameObject);
                    child.parent = current.transform;
                }
                current = child.gameObject;
            }
            return current;
        }

        /// <summary>The scene object at path (null for null or ""), created if missing.</summary>
        public static GameObject Scene(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            GameObject go;
            // Remembered, since GameObject.Find no longer sees an object once it is deactivated.
            if (ScenePaths.TryGetValue(path, out go) && go != null)
                return go;
            go = GameObject.Find(path);
            if (go == null)
            {
                string[] segments = path.Split(new[] { '/' }, 2);
                GameObject root = GameObject.Find(segments[0]);
                if (root == null)
                    PlayerLoop.MarkBlank(root = new GameObject(segments[0]));
                go = segments.Length == 1 ? root : Child(root, segments[1]);
            }
            return ScenePaths[path] = go;
        }

        private static readonly Dictionary<string, GameObject> ScenePaths = new Dictionary<string, GameObject>();

        /// <summary>
        /// The GameObject for a TestableGameObject parameter: [Resource] instantiates the prefab under
        /// its ScenePath (or reuses one of the same name with DontCreateDuplicates), [Specify] takes
        /// the scene object at its path, and with neither a new empty object is made.
        /// </summary>
        public static GameObject For(Ninject.Planning.Targets.ITarget target)
        {
            object[] resources = target == null ? new object[0] : target.GetCustomAttributes(typeof(Resource), true);
            object[] specifies = target == null ? new object[0] : target.GetCustomAttributes(typeof(SpecifyAttribute), true);
            if (resources.Length > 0)
            {
                Resource r = (Resource) resources[0];
                GameObject parent = Scene(r.ScenePath);
                string name = r.Name ?? r.Path.Substring(r.Path.LastIndexOf('/') + 1);
                if (r.DontCreateDuplicates)
                {
                    Transform existing = parent != null ? parent.transform.Find(name) : null;
                    GameObject found = existing != null ? existing.gameObject : parent == null ? GameObject.Find(name) : null;
                    if (found != null)
                        return found;
                }
                UnityEngine.Object prefab = Resources.Load(r.Path);
                GameObject go = prefab != null ? (GameObject) UnityEngine.Object.Instantiate(prefab) : new GameObject();
                go.name = name;
                if (parent != null)
                    go.transform.parent = parent.transform;
                return go;
            }
            if (specifies.Length > 0)
                return Scene(((SpecifyAttribute) specifies[0]).Path) ?? new GameObject();
            return new GameObject();
        }
    }
}
