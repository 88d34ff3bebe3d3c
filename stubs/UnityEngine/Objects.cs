// Stand-in for the Unity engine's object model (UnityEngine): Object, GameObject, Component, Transform, Behaviour, MonoBehaviour, messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
    public enum Space { World, Self }

    public class Object
    {
        static int lastId;
        readonly int id = System.Threading.Interlocked.Increment(ref lastId);
        string objName = "";
        internal bool destroyed, destroyPending, dontDestroyOnLoad;
        public virtual string name { get { return objName; } set { objName = value; } }
        public override int GetHashCode() { return id; }
        public override bool Equals(object o) { return (o == null || o is Object) && CompareBaseObjects(this, o as Object); }
        static bool CompareBaseObjects(Object a, Object b)
        {
            bool an = (object)a == null || a.destroyed, bn = (object)b == null || b.destroyed;
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator ==(Object a, Object b) { return CompareBaseObjects(a, b); }
        public static bool operator !=(Object a, Object b) { return !CompareBaseObjects(a, b); }
        public static implicit operator bool(Object o) { return !CompareBaseObjects(o, null); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (obj == null || obj.destroyPending) return;
            if (obj is Transform) { Debug.LogError("Destroying the transform component is not permitted."); return; }
            obj.destroyPending = true;
            PlayerLoop.ScheduleDestroy(obj, Time.time + t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// The allowDestroyingAssets argument is ignored, and a Transform is removed like any other
        /// component; Unity refuses to destroy assets unless that flag is true and logs an error
        /// rather than destroy a Transform.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (obj != null) obj.DestroyNow(); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true; else if (target != null) target.dontDestroyOnLoad = true;
        }
        internal virtual void DestroyNow() { destroyed = true; }

        public static Object Instantiate(Object original) { return Cloner.Clone(original, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object o = Cloner.Clone(original, null);
            Transform t = (o as GameObject)?.transform ?? (o as Component)?.transform;
            if (t != null) { t.position = position; t.rotation = rotation; }
            return o;
        }
        public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, parent); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Cloner.Clone(original, parent); }

        public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var r = new List<Object>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) r.Add(go);
                foreach (Component c in go.comps) if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) r.Add(c);
            }
            return r.ToArray();
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        /// <summary>
        /// Only the one- and two-type forms exist here, so m_Type2 always stays null; Unity also
        /// has a constructor taking three types.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public RequireComponent(Type requiredComponent, Type requiredComponent2) { m_Type0 = requiredComponent; m_Type1 = requiredComponent2; }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static bool creatingAsset;
        internal readonly List<Component> comps = new List<Component>();
        internal bool inScene;
        // Part of a blank placeholder's hierarchy (a Resources.Load placeholder, its Instantiate copy, or an object
        // Uniject's stand-in creates for a path that a placeholder lacks); see FillBlanks.
        internal bool blank;
        static int fillDepth;
        bool activeFlag = true;
        readonly Transform tr;
        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted; Unity throws when the tag is not defined in its tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool isStatic { get; set; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            inScene = !creatingAsset;
            if (inScene) scene.Add(this);
            tr = new Transform();
            Attach(tr);
            foreach (Type t in components) AddComponent(t);
        }
        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return tr; } }
        public bool activeSelf { get { return activeFlag; } }
        public bool activeInHierarchy { get { return activeFlag && (tr.parent == null || tr.parent.gameObject.activeInHierarchy); } }
        public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
        internal bool live { get { return inScene && !destroyed && activeInHierarchy; } }
        public void SetActive(bool value)
        {
            if (activeFlag == value) return;
            bool was = live;
            activeFlag = value;
            ActiveChanged(was);
        }
        internal void SetActiveSilently(bool value) { activeFlag = value; }
        internal void ActiveChanged(bool was)
        {
            if (was == live) return;
            var list = new List<MonoBehaviour>();
            CollectLive(list);
            foreach (MonoBehaviour b in list)
            {
                if (was) { b.StopAllCoroutines(); if (b.enabled) b.Message("OnDisable"); }
                else { b.Wake(); if (b.enabled && !b.destroyed && b.gameObject.live) b.Message("OnEnable"); }
            }
        }
        void CollectLive(List<MonoBehaviour> list)
        {
            foreach (Component c in comps.ToArray()) if (c is MonoBehaviour b) list.Add(b);
            foreach (Transform child in tr.children.ToArray()) if (child.gameObject.activeFlag) child.gameObject.CollectLive(list);
        }

        void Attach(Component c)
        {
            c.go = this;
            c.name = name;
            comps.Add(c);
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type need in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (need != null && GetComponent(need) == null) AddComponent(need);
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (blank) FillBlanks(c);
            if (c is MonoBehaviour b && inScene)
            {
                PlayerLoop.behaviours.Add(b);
                if (live) { b.Wake(); if (b.enabled && live) b.Message("OnEnable"); }
            }
            return c;
        }
        // The blank-placeholder rule: a real prefab's scripts come with their serialized references set; on a blank
        // placeholder a script's serialized field (public or [SerializeField]) of a Component type that is still null
        // gets a blank child named after the field (the one already there, if any) carrying that component, and a null
        // array or List gets an empty one (as deserialisation gives), before Awake runs. Nested at most 3 deep.
        void FillBlanks(Component c)
        {
            if (fillDepth >= 3) return;
            fillDepth++;
            try
            {
                for (Type t = c.GetType(); t != null && typeof(MonoBehaviour).IsAssignableFrom(t) && t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0 || !(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(c) != null) continue;
                        Type ft = f.FieldType;
                        if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                        else if (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && ft != typeof(Transform))
                        {
                            GameObject child = tr.Find(f.Name)?.gameObject;
                            if (child == null)
                            {
                                creatingAsset = !inScene;
                                try { child = new GameObject(f.Name) { blank = true, layer = layer }; }
                                finally { creatingAsset = false; }
                                child.transform.SetParent(tr, false);
                            }
                            f.SetValue(c, child.GetComponent(ft) ?? child.AddComponent(ft));
                        }
                    }
            }
            finally { fillDepth--; }
        }
        internal void AttachClone(Component c) { Attach(c); if (c is MonoBehaviour b && inScene) PlayerLoop.behaviours.Add(b); }

        public Component GetComponent(Type type) { foreach (Component c in comps) if (type.IsInstanceOfType(c) && !c.destroyed) return c; return null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetComponent<T>() { Component c = GetComponent(typeof(T)); return (T)(object)(c != null || !blank ? c : Fetch(typeof(T), Assembly.GetCallingAssembly())); }
        // The blank-placeholder rule: a prefab's object carries the components that the game's scripts fetch from it, so on
        // a blank placeholder a component the game's code (not a stand-in's own check) asks for is added when missing. The
        // caller is looked up only then: it takes a walk of the stack.
        internal Component Fetch(Type type, Assembly caller)
        {
            return caller == PlayerLoop.gameAssembly && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract ? AddComponent(type) : null;
        }
        public Component GetComponent(string type) { foreach (Component c in comps) if (c.GetType().Name == type) return c; return null; }
        public Component[] GetComponents(Type type) { return comps.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray(); }
        public T[] GetComponents<T>() { return GetComponents(typeof(T)).Cast<T>().ToArray(); }
        public void GetComponents<T>(List<T> results) { results.Clear(); results.AddRange(GetComponents<T>()); }
        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            Component c = GetComponent(type);
            if (c != null) return c;
            foreach (Transform child in tr.children) if ((c = child.gameObject.GetComponentInChildren(type, includeInactive)) != null) return c;
            return null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            var r = new List<Component>();
            Collect(type, includeInactive, r);
            return r.ToArray();
        }
        void Collect(Type type, bool includeInactive, List<Component> r)
        {
            if (!includeInactive && !activeInHierarchy) return;
            r.AddRange(GetComponents(type));
            foreach (Transform child in tr.children) child.gameObject.Collect(type, includeInactive, r);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return GetComponentsInChildren(typeof(T), includeInactive).Cast<T>().ToArray(); }
        /// <summary>
        /// A plain string comparison; Unity logs an error when the tag is not defined.
        /// </summary>
        public bool CompareTag(string t) { return tag == t; }

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (Component c in comps.ToArray()) if (c is MonoBehaviour b && !b.destroyed) any |= b.Message(methodName, value, true);
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rootOnly = name.StartsWith("/");
            string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (GameObject go in scene.ToArray())
            {
                if (go.destroyed || go.name != parts[0] || !go.activeInHierarchy || (rootOnly && go.tr.parent != null)) continue;
                if (parts.Length == 1) return go;
                Transform t = go.tr.Find(parts[1]);
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (live) { activeFlag = false; ActiveChanged(true); }
            foreach (Transform child in tr.children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in comps.ToArray()) if (!(c is Transform)) c.DestroyNow();
            if (tr.parent != null) tr.parent.children.Remove(tr);
            scene.Remove(this);
            tr.destroyed = destroyed = true;
            comps.Clear();
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go?.transform; } }
        public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }
        // The blank-placeholder rule: the collider a prefab's touchable object carries is, on a blank placeholder, a box one.
        public Collider collider { get { return GetComponent<Collider>() ?? (go.blank ? go.AddComponent<BoxCollider>() : null); } }
        public Component GetComponent(Type type) { return go.GetComponent(type); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetComponent<T>() { Component c = go.GetComponent(typeof(T)); return (T)(object)(c != null || !go.blank ? c : go.Fetch(typeof(T), Assembly.GetCallingAssembly())); }
        public Component GetComponent(string type) { return go.GetComponent(type); }
        public Component[] GetComponents(Type type) { return go.GetComponents(type); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { go.GetComponents(results); }
        public Component GetComponentInChildren(Type t) { return go.GetComponentInChildren(t); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return go.GetComponentInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) { return go.GetComponentsInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }
        public bool CompareTag(string t) { return go.CompareTag(t); }
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { go.SendMessage(methodName, value, options); }
        public void SendMessage(string methodName, SendMessageOptions options) { go.SendMessage(methodName, null, options); }
        internal override void DestroyNow()
        {
            if (destroyed) return;
            if (this is MonoBehaviour b)
            {
                if (b.enabled && go != null && go.live) { b.StopAllCoroutines(); b.Message("OnDisable"); }
                if (b.awoken) b.Message("OnDestroy");
                b.StopAllCoroutines();
                b.CancelInvoke();
                PlayerLoop.behaviours.Remove(b);
            }
            destroyed = true;
            go?.comps.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool on = true;
        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (this is MonoBehaviour b && b.awoken && go != null && go.live) b.Message(value ? "OnEnable" : "OnDisable");
            }
        }
        internal void SetEnabledSilently(bool value) { on = value; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal MonoBehaviour owner;
        internal object waitFor;
        internal float resumeAt;
        internal bool done, endOfFrame;
        internal int frame;
        internal string method;
        internal IEnumerator root;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal readonly List<Coroutine> routines = new List<Coroutine>();

        internal void Wake()
        {
            if (awoken || destroyed) return;
            awoken = true;
            Message("Awake");
        }
        internal bool Message(string method, object arg = null, bool hasArg = false)
        {
            MethodInfo m = Messages.Find(GetType(), method);
            if (m == null) return false;
            object r;
            try { r = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, this); return true; }
            if (r is IEnumerator e2) StartCoroutine(e2);
            return true;
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (go == null || !go.live) { Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!"); return null; }
            var co = new Coroutine { owner = this, root = routine };
            co.stack.Push(routine);
            routines.Add(co);
            PlayerLoop.coroutines.Add(co);
            PlayerLoop.Step(co);
            return co;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Find(GetType(), methodName);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var e = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }) as IEnumerator;
            if (e == null) return null;
            Coroutine co = StartCoroutine(e);
            co.method = methodName;
            return co;
        }
        public void StopCoroutine(IEnumerator routine) { foreach (Coroutine c in routines.ToArray()) if (c.root == routine) Stop(c); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) Stop(routine); }
        public void StopCoroutine(string methodName) { foreach (Coroutine c in routines.ToArray()) if (c.method == methodName) Stop(c); }
        public void StopAllCoroutines() { foreach (Coroutine c in routines.ToArray()) Stop(c); }
        void Stop(Coroutine c) { c.done = true; routines.Remove(c); }

        public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoop.invokes.Add(new PlayerLoop.Invocation { target = this, method = methodName, at = Time.time + time, repeat = repeatRate }); }
        public void CancelInvoke() { PlayerLoop.invokes.RemoveAll(i => i.target == this); }
        public void CancelInvoke(string methodName) { PlayerLoop.invokes.RemoveAll(i => i.target == this && i.method == methodName); }
    }

    static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();
        internal static MethodInfo Find(Type type, string name)
        {
            lock (cache)
            {
                if (cache.TryGetValue((type, name), out MethodInfo m)) return m;
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(x => x.Name == name && x.GetParameters().Length <= 1 && !x.IsGenericMethodDefinition).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
                return cache[(type, name)] = m;
            }
        }
    }

    public class Transform : Component, IEnumerable
    {
        Vector3 lp, ls = Vector3.one;
        Quaternion lr = Quaternion.identity;
        Transform par;
        internal readonly List<Transform> children = new List<Transform>();
        internal Transform() { }

        public Transform parent { get { return par; } set { SetParent(value, true); } }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == par) return;
            for (Transform t = p; t != null; t = t.par) if (t == this) return;
            Vector3 wp = position, wsc = lossyScale; Quaternion wr = rotation;
            bool was = go.live;
            if (par != null) par.children.Remove(this);
            par = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                ls = new Vector3(Div(wsc.x, ps.x), Div(wsc.y, ps.y), Div(wsc.z, ps.z));
            }
            go.ActiveChanged(was);
        }
        internal void SetParentSilently(Transform p)
        {
            if (par != null) par.children.Remove(this);
            par = p;
            if (p != null) p.children.Add(this);
        }
        static float Div(float a, float b) { return b == 0 ? a : a / b; }
        public Transform root { get { Transform t = this; while (t.par != null) t = t.par; return t; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
        public Transform Find(string name)
        {
            Transform t = this;
            foreach (string part in name.Split('/'))
            {
                if (part == "") continue;
                Transform next = null;
                foreach (Transform c in t.children) if (c.go.name == part) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }
        public Transform FindChild(string name) { return Find(name); }

        public Vector3 localPosition { get { return lp; } set { lp = value; } }
        public Quaternion localRotation { get { return lr; } set { lr = value; } }
        public Vector3 localScale { get { return ls; } set { ls = value; } }
        public Matrix4x4 localToWorldMatrix { get { Matrix4x4 m = Matrix4x4.TRS(lp, lr, ls); return par != null ? par.localToWorldMatrix * m : m; } }
        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }
        public Vector3 position
        {
            get { return par != null ? par.localToWorldMatrix.MultiplyPoint3x4(lp) : lp; }
            set { localPosition = par != null ? par.worldToLocalMatrix.MultiplyPoint3x4(value) : value; }
        }
        public Quaternion rotation
        {
            get { return par != null ? par.rotation * lr : lr; }
            set { localRotation = par != null ? Quaternion.Inverse(par.rotation) * value : value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 lossyScale { get { return par != null ? Vector3.Scale(par.lossyScale, ls) : ls; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }
        public Vector3 TransformPoint(Vector3 p) { return localToWorldMatrix.MultiplyPoint3x4(p); }
        public Vector3 InverseTransformPoint(Vector3 p) { return worldToLocalMatrix.MultiplyPoint3x4(p); }
        public void Rotate(float x, float y, float z, Space relativeTo = Space.Self)
        {
            Quaternion q = Quaternion.Euler(x, y, z);
            if (relativeTo == Space.Self) localRotation = lr * q; else rotation = q * rotation;
        }
        public void LookAt(Transform target) { LookAt(target.position, Vector3.up); }
        public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }
        public void LookAt(Vector3 worldPosition, Vector3 worldUp) { Vector3 d = worldPosition - position; if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, worldUp); }
    }
}
