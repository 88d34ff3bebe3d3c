// Stand-in for the Unity engine's assets and Instantiate/Resources (UnityEngine): cloning, Resources, Texture2D, Material, Shader, Mesh, Font, AudioClip, TextAsset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static Object Clone(Object original, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                map[original] = copy;
                CopyFields(original, copy, map);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject root = CloneTree(src, map, pairs);
            foreach (var p in pairs)
            {
                CopyFields(p.Key, p.Value, map);
                if (p.Key is Behaviour b) ((Behaviour)p.Value).SetEnabledSilently(b.enabled);
            }
            root.name = src.name + "(Clone)";
            if (parent != null) root.transform.SetParentSilently(parent);
            root.ActiveChanged(false);
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var g = new GameObject(src.name) { layer = src.layer, tag = src.tag, isStatic = src.isStatic, blank = src.blank };
            g.SetActiveSilently(src.activeSelf);
            map[src] = g;
            map[src.transform] = g.transform;
            g.transform.localPosition = src.transform.localPosition;
            g.transform.localRotation = src.transform.localRotation;
            g.transform.localScale = src.transform.localScale;
            foreach (Component c in src.comps.ToArray())
            {
                if (c is Transform) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                map[c] = n;
                g.AttachClone(n);
                pairs.Add(new KeyValuePair<Component, Component>(c, n));
            }
            foreach (Transform child in src.transform.children.ToArray()) CloneTree(child.gameObject, map, pairs).transform.SetParentSilently(g.transform);
            return g;
        }

        static void CopyFields(object src, object dst, Dictionary<object, object> map)
        {
            for (Type t = src.GetType(); t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                // For game scripts this also copies auto-property backing fields, which Unity's
                // serializer skips, so such properties keep their values in a clone here but not
                // in Unity.
                foreach (FieldInfo f in t.GetFields(Fields))
                    if (!f.IsLiteral && (engine || !f.IsInitOnly && !f.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(f.FieldType) &&
                        (f.IsPublic || f.IsDefined(typeof(SerializeField)) || f.Name.EndsWith("k__BackingField"))))
                        f.SetValue(dst, Copy(f.GetValue(src), map, 0));
            }
        }

        static object Copy(object v, Dictionary<object, object> map, int depth)
        {
            if (v == null) return null;
            object m;
            if (map.TryGetValue(v, out m)) return m;
            if (v is Object) return v;
            Type t = v.GetType();
            if (t.IsValueType || v is string || depth > 8) return v;
            if (v is Delegate) return null;
            if (v is Array a)
            {
                Array r = Array.CreateInstance(t.GetElementType(), a.Length);
                map[v] = r;
                for (int i = 0; i < a.Length; i++) r.SetValue(Copy(a.GetValue(i), map, depth + 1), i);
                return r;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var r = (IList)Activator.CreateInstance(t);
                map[v] = r;
                foreach (object e in (IList)v) r.Add(Copy(e, map, depth + 1));
                return r;
            }
            // Dictionaries are deep-copied here, while Unity's serializer doesn't handle them, so
            // in Unity a cloned script's dictionary field is not carried over from the original.
            if (v is IDictionary dict && t.IsGenericType)
            {
                var r = (IDictionary)Activator.CreateInstance(t);
                map[v] = r;
                foreach (DictionaryEntry e in dict) r[Copy(e.Key, map, depth + 1)] = Copy(e.Value, map, depth + 1);
                return r;
            }
            if (t.IsSerializable && !t.Namespace?.StartsWith("System") == true)
            {
                object r = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
                map[v] = r;
                for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
                    foreach (FieldInfo f in b.GetFields(Fields)) if (!f.IsLiteral) f.SetValue(r, Copy(f.GetValue(v), map, depth + 1));
                return r;
            }
            // A public or [SerializeField] field holding an object whose class is not marked
            // serializable ends up sharing that object with the original here; Unity doesn't
            // serialize such fields, so its clone keeps the field's default.
            return v;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();
        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        /// <summary>
        /// Unlike Unity, whose Resources.Load gives null for a path with no asset, this stub never
        /// gives null: a GameObject or Component type gets a blank placeholder GameObject, with a
        /// script named after the last path segment when one exists, and any other type gets a new
        /// default instance named after that segment, cached per type and path.
        /// </summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + ":" + path;
            Object o;
            if (loaded.TryGetValue(key, out o) && o != null) return o;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (systemTypeInstance == typeof(Object) || typeof(GameObject) == systemTypeInstance || typeof(Component).IsAssignableFrom(systemTypeInstance))
            {
                GameObject.creatingAsset = true;
                try { o = new GameObject(name) { blank = true }; }
                finally { GameObject.creatingAsset = false; }
                Type script = ScriptNamed(name);
                if (script != null) ((GameObject)o).AddComponent(script);
                if (typeof(Component).IsAssignableFrom(systemTypeInstance)) o = ((GameObject)o).GetComponent(systemTypeInstance) ?? ((GameObject)o).AddComponent(systemTypeInstance);
            }
            else
            {
                o = (Object)Activator.CreateInstance(systemTypeInstance, true);
                o.name = name;
            }
            return loaded[key] = o;
        }
        // The host's part: a prefab is a blank placeholder, except that one named after a MonoBehaviour
        // (an SDK's agent prefab such as "FlurryAdAgent", or "Prefabs/Downloader") carries that script, as the prefab built around it does.
        // The name → script map is built on first use and takes in the assemblies loaded since (an SDK's loads when first called).
        static readonly Dictionary<string, Type> scripts = new Dictionary<string, Type>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static Type ScriptNamed(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!scanned.Add(a)) continue;
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && typeof(MonoBehaviour).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters) scripts.TryAdd(t.Name, t);
            }
            Type script;
            return scripts.TryGetValue(name, out script) ? script : null;
        }
        /// <summary>
        /// Unloads nothing in this stub and just returns a fresh AsyncOperation, whereas Unity
        /// frees assets that are no longer referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class Font : Object
    {
        public Material material { get; set; }
        public bool dynamic { get { return true; } }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
        public int samples { get; internal set; }
        public int channels { get; internal set; } = 1;
        public int frequency { get; internal set; } = 44100;
    }

    public class Shader : Object
    {
        /// <summary>
        /// Returns a new Shader with the given name for any string, where Unity returns null for a
        /// shader it can't find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        /// <summary>
        /// Always true here; Unity reports whether the current GPU can run the shader.
        /// </summary>
        public bool isSupported { get { return true; } }
        public int renderQueue { get; set; } = 2000;
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source) { shader = source.shader; foreach (var kv in source.props) props[kv.Key] = kv.Value; name = source.name; }
        internal Material() { }
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
        T Get<T>(string n, T def) { object v; return props.TryGetValue(n, out v) && v is T t ? t : def; }
        public Color GetColor(string n) { return Get(n, Color.white); }
        public void SetColor(string n, Color c) { props[n] = c; }
        public Texture GetTexture(string n) { return Get<Texture>(n, null); }
        public void SetTexture(string n, Texture t) { props[n] = t; }
        public float GetFloat(string n) { return Get(n, 0f); }
        public void SetFloat(string n, float f) { props[n] = f; }
        public int GetInt(string n) { return Get(n, 0); }
        public void SetInt(string n, int i) { props[n] = i; }
        public Vector4 GetVector(string n) { return Get(n, Vector4.zero); }
        public void SetVector(string n, Vector4 v) { props[n] = v; }
        public Vector2 GetTextureOffset(string n) { return Get(n + "_ST_offset", Vector2.zero); }
        public void SetTextureOffset(string n, Vector2 v) { props[n + "_ST_offset"] = v; }
        public Vector2 GetTextureScale(string n) { return Get(n + "_ST_scale", Vector2.one); }
        public void SetTextureScale(string n, Vector2 v) { props[n + "_ST_scale"] = v; }
    }

    public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12, BGRA32 = 14 }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.ARGB32, true) { }
        /// <summary>
        /// The mipmap argument is ignored: this stub keeps one pixel array with no mip levels,
        /// where Unity builds a mip chain when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width; this.height = height; this.format = format;
            pixels = new Color[Math.Max(0, width * height)];
        }
        internal Texture2D() : this(2, 2) { }
        public TextureFormat format { get; private set; }
        public Color GetPixel(int x, int y) { return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = c; }
        public Color[] GetPixels() { return (Color[])pixels.Clone(); }
        public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
        {
            var r = new Color[blockWidth * blockHeight];
            for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) r[j * blockWidth + i] = GetPixel(x + i, y + j);
            return r;
        }
        public void SetPixels(Color[] colors) { Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length)); }
        public void SetPixels(int x, int y, int blockWidth, int blockHeight, Color[] colors)
        {
            for (int j = 0; j < blockHeight; j++) for (int i = 0; i < blockWidth; i++) SetPixel(x + i, y + j, colors[j * blockWidth + i]);
        }
        /// <summary>
        /// Does nothing here, as pixels live only in the managed array; in Unity, Apply uploads the
        /// changed pixels to the GPU.
        /// </summary>
        public void Apply() { }
        public void Apply(bool updateMipmaps, bool makeNoLongerReadable = false) { }
        public bool Resize(int w, int h) { width = w; height = h; pixels = new Color[w * h]; return true; }
        /// <summary>
        /// Empty in this stub, so the texture keeps its pixels; Unity copies the given rectangle of
        /// the active render target into the texture at destX, destY.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }
        /// <summary>
        /// Always returns false and leaves size and pixels as they were, where Unity decodes PNG or
        /// JPG data, resizes the texture to the image and returns true on success.
        /// </summary>
        public bool LoadImage(byte[] data) { return false; }
        public byte[] EncodeToPNG()
        {
            var raw = new MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < width; x++) { Color32 c = pixels[y * width + x]; raw.WriteByte(c.r); raw.WriteByte(c.g); raw.WriteByte(c.b); raw.WriteByte(c.a); }
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var ihdr = new MemoryStream();
            WriteBE(ihdr, (uint)width); WriteBE(ihdr, (uint)height);
            ihdr.Write(new byte[] { 8, 6, 0, 0, 0 }, 0, 5);
            Chunk(png, "IHDR", ihdr.ToArray());
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw.ToArray(), 0, (int)raw.Length);
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static void WriteBE(Stream s, uint v) { s.WriteByte((byte)(v >> 24)); s.WriteByte((byte)(v >> 16)); s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v); }
        static void Chunk(Stream s, string type, byte[] data)
        {
            WriteBE(s, (uint)data.Length);
            byte[] head = System.Text.Encoding.ASCII.GetBytes(type);
            s.Write(head, 0, 4); s.Write(data, 0, data.Length);
            uint crc = 0xffffffff;
            foreach (byte b in head.Concat(data))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteBE(s, crc ^ 0xffffffff);
        }
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        List<int[]> subMeshes = new List<int[]> { new int[0] };
        public Mesh() { }
        public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { verts = (Vector3[])(value ?? new Vector3[0]).Clone(); } }
        public int vertexCount { get { return verts.Length; } }
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Color[] colors { get { return colors32.Select(c => (Color)c).ToArray(); } set { colors32 = value.Select(c => (Color32)c).ToArray(); } }
        public Color32[] colors32 { get; set; } = new Color32[0];
        public Bounds bounds { get; set; }
        public int subMeshCount
        {
            get { return subMeshes.Count; }
            set { while (subMeshes.Count < value) subMeshes.Add(new int[0]); if (subMeshes.Count > value) subMeshes.RemoveRange(Math.Max(value, 0), subMeshes.Count - Math.Max(value, 0)); }
        }
        public int[] triangles { get { return subMeshes.SelectMany(s => s).ToArray(); } set { subMeshes = new List<int[]> { (int[])value.Clone() }; } }
        public int[] GetTriangles(int submesh) { return (int[])subMeshes[submesh].Clone(); }
        public void SetTriangles(int[] tris, int submesh) { if (submesh >= subMeshes.Count) subMeshCount = submesh + 1; subMeshes[submesh] = (int[])tris.Clone(); }
        public int[] GetIndices(int submesh) { return GetTriangles(submesh); }
        public void Clear() { Clear(true); }
        /// <summary>
        /// keepVertexLayout is ignored here, and every call empties vertices, uv, colors and
        /// triangles alike, whereas Unity uses it to decide whether the vertex attribute layout is
        /// kept.
        /// </summary>
        public void Clear(bool keepVertexLayout)
        {
            verts = new Vector3[0]; uv = new Vector2[0]; colors32 = new Color32[0];
            subMeshes = new List<int[]> { new int[0] };
        }
        public void RecalculateBounds()
        {
            if (verts.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(verts[0], Vector3.zero);
            foreach (Vector3 v in verts) b.Encapsulate(v);
            bounds = b;
        }
        public void CombineMeshes(CombineInstance[] combine) { CombineMeshes(combine, true, true); }
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices = true)
        {
            var v = new List<Vector3>(); var uvs = new List<Vector2>(); var cols = new List<Color32>(); var subs = new List<int[]>(); var tris = new List<int>();
            foreach (CombineInstance ci in combine)
            {
                if (ci.mesh == null) continue;
                int offset = v.Count;
                Matrix4x4 m = useMatrices ? ci.transform : Matrix4x4.identity;
                v.AddRange(ci.mesh.verts.Select(p => m.MultiplyPoint3x4(p)));
                uvs.AddRange(ci.mesh.uv.Length == ci.mesh.vertexCount ? ci.mesh.uv : new Vector2[ci.mesh.vertexCount]);
                cols.AddRange(ci.mesh.colors32.Length == ci.mesh.vertexCount ? ci.mesh.colors32 : new Color32[ci.mesh.vertexCount]);
                int[] t = ci.mesh.GetTriangles(Math.Min(ci.subMeshIndex, ci.mesh.subMeshCount - 1)).Select(i => i + offset).ToArray();
                if (mergeSubMeshes) tris.AddRange(t); else subs.Add(t);
            }
            verts = v.ToArray(); uv = uvs.ToArray(); colors32 = cols.ToArray();
            subMeshes = mergeSubMeshes ? new List<int[]> { tris.ToArray() } : (subs.Count > 0 ? subs : new List<int[]> { new int[0] });
            RecalculateBounds();
        }
    }
}
