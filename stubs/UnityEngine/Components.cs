// Stand-in for the Unity engine's built-in components (UnityEngine): renderers, colliders, camera, animation, audio, particles, physics, attributes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } public AddComponentMenu(string menuName, int order) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }

    public class Renderer : Component
    {
        Material shared;
        bool instanced;
        public bool enabled { get; set; } = true;
        // The blank-placeholder rule: a blank placeholder's renderer carries a blank material, as a prefab's renderer
        // carries its own; reading `material` gives the renderer its own copy, not the shared one.
        public Material sharedMaterial
        {
            get { if (shared == null && !instanced && go != null && go.blank) shared = new Material { name = "Default-Material" }; return shared; }
            set { shared = value; instanced = false; }
        }
        public Material material
        {
            get { if (!instanced && sharedMaterial != null) { shared = Object.Instantiate(shared); instanced = true; } return shared; }
            set { shared = value; instanced = true; }
        }
        /// <summary>
        /// This stub keeps at most one material, so the getter returns an array of one or none and
        /// the setter keeps only the first element, unlike Unity, which keeps one material for each
        /// submesh.
        /// </summary>
        public Material[] materials { get { return material != null ? new[] { material } : new Material[0]; } set { material = value != null && value.Length > 0 ? value[0] : null; } }
        public virtual Bounds bounds
        {
            get
            {
                MeshFilter f = GetComponent<MeshFilter>();
                Mesh m = this is SkinnedMeshRenderer s ? s.sharedMesh : f != null ? f.sharedMesh : null;
                return WorldBounds(transform, m != null ? m.bounds : new Bounds());
            }
        }
        internal static Bounds WorldBounds(Transform t, Bounds local)
        {
            Matrix4x4 w = t.localToWorldMatrix;
            var b = new Bounds(w.MultiplyPoint3x4(local.center), Vector3.zero);
            for (int i = 0; i < 8; i++)
                b.Encapsulate(w.MultiplyPoint3x4(local.center + Vector3.Scale(local.extents, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1))));
            return b;
        }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }
    public class MeshFilter : Component
    {
        bool owned;
        Mesh shared;
        public Mesh sharedMesh { get { return shared; } set { shared = value; owned = false; } }
        public Mesh mesh
        {
            get { if (!owned) { shared = shared != null ? Object.Instantiate(shared) : new Mesh(); owned = true; } return shared; }
            set { shared = value; owned = true; }
        }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// Only an enabled BoxCollider on an active object can be hit here; every other collider
        /// type returns false. The hit normal is the reversed ray direction, unlike Unity, which
        /// reports the surface normal at the hit point.
        /// </summary>
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
        {
            hitInfo = new RaycastHit();
            BoxCollider box = this as BoxCollider;
            if (box == null || !enabled || !gameObject.activeInHierarchy) return false;
            Matrix4x4 toLocal = transform.worldToLocalMatrix;
            Vector3 o = toLocal.MultiplyPoint3x4(ray.origin), d = toLocal.MultiplyVector(ray.direction);
            float t;
            if (!new Bounds(box.center, box.size).IntersectRay(new Ray(o, d), out t)) return false;
            Vector3 world = transform.TransformPoint(o + d.normalized * t);
            float dist = Vector3.Distance(ray.origin, world);
            if (dist > distance) return false;
            hitInfo = new RaycastHit { point = world, distance = dist, collider = this, normal = -ray.direction };
            return true;
        }
    }
    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }
    public struct LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        public int value { get; set; }
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
        public static int NameToLayer(string layerName) { int i = Array.IndexOf(builtIn, layerName); return string.IsNullOrEmpty(layerName) ? -1 : i; }
        public static string LayerToName(int layer) { return layer >= 0 && layer < builtIn.Length ? builtIn[layer] : ""; }
        public static int GetMask(params string[] layerNames) { int m = 0; foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Unlike Unity, which looks only for the MainCamera tag, this stub also accepts an object
        /// named MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                Camera first = null;
                foreach (GameObject g in GameObject.scene)
                    if (g.activeInHierarchy && (g.tag == "MainCamera" || g.name == "MainCamera") && (first = g.GetComponent<Camera>()) != null && first.enabled) return first;
                return null;
            }
        }
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } }
        public float aspect { get { Rect p = pixelRect; return p.height > 0 ? p.width / p.height : 1f; } }
        float HalfH(float z) { return orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2f); }
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float h = HalfH(l.z), w = h * aspect;
            return new Vector3(h == 0 ? 0.5f : l.x / w * 0.5f + 0.5f, h == 0 ? 0.5f : l.y / h * 0.5f + 0.5f, l.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            float h = HalfH(v.z), w = h * aspect;
            return transform.position + transform.rotation * new Vector3((v.x * 2f - 1f) * w, (v.y * 2f - 1f) * h, v.z);
        }
        public Vector3 ViewportToScreenPoint(Vector3 v) { Rect p = pixelRect; return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z); }
        public Vector3 ScreenToViewportPoint(Vector3 s) { Rect p = pixelRect; return new Vector3((s.x - p.x) / p.width, (s.y - p.y) / p.height, s.z); }
        public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }
        public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
        public Ray ViewportPointToRay(Vector3 v)
        {
            Vector3 o = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            return new Ray(o, orthographic ? transform.forward : o - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 s) { return ViewportPointToRay(ScreenToViewportPoint(s)); }
    }

    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public class AnimationState
    {
        internal bool playing;
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
    }
    public class Animation : Behaviour
    {
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        /// <summary>
        /// An unknown name creates and stores a fresh state in this stub, unlike Unity, which
        /// returns null for a clip the component does not have.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                AnimationState s;
                if (!states.TryGetValue(name, out s)) states[name] = s = new AnimationState();
                return s;
            }
        }
        /// <summary>
        /// This stub returns true for any name, even one with no clip, unlike Unity, which returns
        /// false when the clip is missing.
        /// </summary>
        public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
        {
            AnimationState s = this[animation];
            foreach (AnimationState o in states.Values) if (o != s && (mode == PlayMode.StopAll || o.layer == s.layer)) o.playing = false;
            s.playing = true;
            return true;
        }
        /// <summary>
        /// No fade happens in this stub: fadeLength is ignored and the clip starts at once, as Play
        /// would start it.
        /// </summary>
        public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer) { Play(animation, mode); }
        public void Stop(string name) { AnimationState s; if (states.TryGetValue(name, out s)) s.playing = false; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public float speed { get; set; } = 1f;
        internal string state;
        /// <summary>
        /// This stub only records the state name and ignores layer and normalizedTime; it runs no
        /// state machine, and SetBool below only stores the value.
        /// </summary>
        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { state = stateName; }
        public void SetBool(string name, bool value) { parameters[name] = value; }
    }

    public class AudioSource : Behaviour
    {
        bool playing;
        float startTime;
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public float time { get { return playing ? (Time.time - startTime) * pitch : 0f; } }
        public bool isPlaying { get { return playing && clip != null && (loop || time < clip.length); } }
        public void Play() { playing = true; startTime = Time.time; }
        public void Stop() { playing = false; }
    }
    public class AudioListener : Behaviour
    {
        public static bool pause { get; set; }
    }

    public class ParticleSystem : Component
    {
        bool playing;
        public float duration { get; set; } = 5f;
        public Color startColor { get; set; } = Color.white;
        public void Play() { Play(true); }
        public void Play(bool withChildren) { playing = true; if (withChildren) foreach (var c in Children()) c.Play(false); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { playing = false; if (withChildren) foreach (var c in Children()) c.Stop(false); }
        /// <summary>
        /// Clear and Emit do nothing in this stub, unlike Unity, which removes or spawns particles.
        /// </summary>
        public void Clear(bool withChildren = true) { }
        public void Emit(int count) { }
        IEnumerable<ParticleSystem> Children() { return GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this); }
    }
    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
        public static Color fogColor { get; set; } = Color.gray;
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; } = 300f;
    }

    public static class Profiler
    {
        /// <summary>
        /// These figures come from the .NET garbage-collected heap, unlike Unity, which reports the
        /// memory held by its own allocator.
        /// </summary>
        public static uint GetTotalAllocatedMemory() { return (uint)Math.Min(uint.MaxValue, GC.GetTotalMemory(false)); }
        public static uint GetTotalReservedMemory() { return (uint)Math.Min(uint.MaxValue, Math.Max(GC.GetGCMemoryInfo().HeapSizeBytes, GC.GetTotalMemory(false))); }
        public static uint GetTotalUnusedReservedMemory() { return GetTotalReservedMemory() - Math.Min(GetTotalReservedMemory(), GetTotalAllocatedMemory()); }
    }

    public struct NetworkPlayer
    {
        public string ipAddress { get; internal set; }
        public int port { get; internal set; }
        public override string ToString() { return ipAddress; }
    }
    public static class Network
    {
        public static NetworkPlayer player
        {
            get
            {
                string ip = "127.0.0.1";
                try
                {
                    foreach (var ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                    {
                        if (ni.OperationalStatus != System.Net.NetworkInformation.OperationalStatus.Up || ni.NetworkInterfaceType == System.Net.NetworkInformation.NetworkInterfaceType.Loopback) continue;
                        var a = ni.GetIPProperties().UnicastAddresses.FirstOrDefault(u => u.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                        if (a != null) { ip = a.Address.ToString(); break; }
                    }
                }
                catch (Exception) { }
                return new NetworkPlayer { ipAddress = ip };
            }
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { throw new Exception("AndroidJavaObject is only available on Android (" + className + ")"); }
        protected AndroidJavaObject() { }
        public T Call<T>(string methodName, params object[] args) { throw new NotSupportedException(methodName); }
        public void Call(string methodName, params object[] args) { throw new NotSupportedException(methodName); }
        public T CallStatic<T>(string methodName, params object[] args) { throw new NotSupportedException(methodName); }
        public void CallStatic(string methodName, params object[] args) { throw new NotSupportedException(methodName); }
        public T Get<T>(string fieldName) { throw new NotSupportedException(fieldName); }
        public T GetStatic<T>(string fieldName) { throw new NotSupportedException(fieldName); }
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { throw new Exception("AndroidJavaClass is only available on Android (" + className + ")"); }
    }
}

namespace UnityEngine.Advertisements
{
    public class ShowOptions
    {
        public bool pause { get; set; }
        public string gamerSid { get; set; }
        public Delegate resultCallback { get; set; }
    }
    public static class Advertisement
    {
        public static bool isSupported { get { return false; } }
        public static bool isInitialized { get; private set; }
        public static bool isShowing { get { return false; } }
        public static void Initialize(string appId, bool testMode = false) { isInitialized = true; }
        public static bool IsReady(string placementId = null) { return false; }
        /// <summary>
        /// Nothing is shown in this stub: the result callback, if any, is called at once with the
        /// zero value of the enum type of its first parameter.
        /// </summary>
        public static void Show(string placementId = null, ShowOptions options = null)
        {
            Delegate cb = options?.resultCallback;
            if (cb != null) cb.DynamicInvoke(Enum.ToObject(cb.Method.GetParameters()[0].ParameterType, 0));
        }
    }
}
