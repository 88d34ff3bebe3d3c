// Stand-in for HOTween (Holoville): tweens named properties/fields of any object by reflection, advanced each frame by a hidden driver MonoBehaviour.
using System;
using System.Collections.Generic;
using System.Reflection;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween.Core
{
    public static class TweenDelegate
    {
        public delegate void TweenCallback();
        public delegate void TweenCallbackWParms(TweenEvent p_callbackData);
    }
}

namespace Holoville.HOTween
{
    /// <summary>
    /// Only four ease curves exist in this stub; HOTween itself offers many more, such as the sine,
    /// expo, elastic and bounce families.
    /// </summary>
    public enum EaseType { Linear, EaseInQuad, EaseOutQuad, EaseInCubic }

    /// <summary>
    /// HOTween also has LateUpdate and FixedUpdate update types; this stub advances every tween
    /// from Update only.
    /// </summary>
    public enum UpdateType { Update, TimeScaleIndependentUpdate }

    public class TweenEvent
    {
        internal TweenEvent(Tweener tween, object[] parms) { this.tween = tween; this.parms = parms; }
        public Tweener tween { get; private set; }
        public object[] parms { get; private set; }
    }

    /// <summary>
    /// Only end values, ease, update type and the update and complete callbacks are kept; HOTween's
    /// TweenParms also sets delays, loops, speed-based timing and start callbacks.
    /// </summary>
    public class TweenParms
    {
        internal readonly List<(string name, object value, bool relative)> props = new List<(string, object, bool)>();
        /// <summary>
        /// The default ease here is EaseOutQuad, whereas HOTween falls back to its defEaseType,
        /// EaseOutExpo unless changed.
        /// </summary>
        internal EaseType ease = EaseType.EaseOutQuad;
        internal UpdateType updateType = Holoville.HOTween.UpdateType.Update;
        internal TweenDelegate.TweenCallback onUpdate, onComplete;
        internal TweenDelegate.TweenCallbackWParms onCompleteWParms;
        internal object[] onCompleteParms;

        public TweenParms Prop(string p_propName, object p_endVal, bool p_isRelative = false) { props.Add((p_propName, p_endVal, p_isRelative)); return this; }
        public TweenParms Ease(EaseType p_easeType) { ease = p_easeType; return this; }
        public TweenParms UpdateType(UpdateType p_updateType) { updateType = p_updateType; return this; }
        public TweenParms OnUpdate(TweenDelegate.TweenCallback p_function) { onUpdate = p_function; return this; }
        [System.Runtime.CompilerServices.OverloadResolutionPriority(1)] // a parameterless `delegate { }` fits both OnComplete overloads; this one is meant
        public TweenParms OnComplete(TweenDelegate.TweenCallback p_function) { onComplete = p_function; return this; }
        public TweenParms OnComplete(TweenDelegate.TweenCallbackWParms p_function, params object[] p_funcParms) { onCompleteWParms = p_function; onCompleteParms = p_funcParms; return this; }
    }

    public abstract class ABSTweenComponent
    {
        public void Kill() { HOTween.tweens.Remove((Tweener)this); }
    }

    public class Tweener : ABSTweenComponent
    {
        private sealed class PropTween
        {
            public Func<object> get;
            public Action<object> set;
            public object from, to;
        }

        internal readonly object target;
        private readonly float duration;
        private readonly TweenParms parms;
        private readonly List<PropTween> props = new List<PropTween>();
        private float elapsed;

        internal Tweener(object target, float duration, TweenParms parms)
        {
            this.target = target;
            this.duration = duration;
            this.parms = parms;
            foreach (var (name, value, relative) in parms.props)
                props.Add(Bind(target, name, value, relative));
        }

        internal bool independent { get { return parms.updateType == Holoville.HOTween.UpdateType.TimeScaleIndependentUpdate; } }

        /// <summary>Advances by dt seconds; returns true once finished (OnComplete called).</summary>
        internal bool Step(float dt)
        {
            var unityObject = target as UnityEngine.Object;
            if (unityObject is not null && !unityObject)
                return true;
            elapsed += dt;
            float t = duration <= 0f ? 1f : Math.Min(elapsed / duration, 1f);
            float e = Ease(parms.ease, t);
            foreach (var p in props)
                p.set(Lerp(p.from, p.to, e));
            parms.onUpdate?.Invoke();
            if (t < 1f)
                return false;
            parms.onComplete?.Invoke();
            parms.onCompleteWParms?.Invoke(new TweenEvent(this, parms.onCompleteParms));
            return true;
        }

        private static float Ease(EaseType ease, float t)
        {
            switch (ease)
            {
                case EaseType.EaseInQuad: return t * t;
                case EaseType.EaseInCubic: return t * t * t;
                case EaseType.EaseOutQuad: return -t * (t - 2f);
                default: return t;
            }
        }

        private static PropTween Bind(object target, string name, object value, bool relative)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            var type = target.GetType();
            var p = new PropTween();
            PropertyInfo prop = type.GetProperty(name, flags);
            for (int i = 0; prop == null && i < type.GetInterfaces().Length; i++)
                prop = type.GetInterfaces()[i].GetProperty(name);
            FieldInfo field = prop == null ? type.GetField(name, flags) : null;
            if (prop == null && field == null)
                throw new ArgumentException("HOTween: " + type.Name + " has no property or field " + name);
            Type valueType = prop != null ? prop.PropertyType : field.FieldType;
            p.get = prop != null ? () => prop.GetValue(target) : () => field.GetValue(target);
            p.set = prop != null ? v => prop.SetValue(target, v) : v => field.SetValue(target, v);
            p.from = p.get();
            if (valueType == typeof(Quaternion) && value is Vector3 euler)
                value = relative ? (Quaternion)p.from * Quaternion.Euler(euler) : Quaternion.Euler(euler);
            else if (relative)
                value = Add(p.from, value);
            p.to = valueType == typeof(float) || valueType == typeof(int) ? Convert.ChangeType(value, valueType) : value;
            return p;
        }

        private static object Add(object a, object b)
        {
            if (a is Vector3 v) return v + (Vector3)b;
            if (a is Vector2 w) return w + (Vector2)b;
            if (a is Color c) { var d = (Color)b; return new Color(c.r + d.r, c.g + d.g, c.b + d.b, c.a + d.a); }
            if (a is int i) return i + Convert.ToInt32(b);
            return Convert.ToSingle(a) + Convert.ToSingle(b);
        }

        private static object Lerp(object a, object b, float t)
        {
            if (a is Vector3 v) return Vector3.Lerp(v, (Vector3)b, t);
            if (a is Vector2 w) return Vector2.Lerp(w, (Vector2)b, t);
            if (a is Color c) return Color.Lerp(c, (Color)b, t);
            // Shortest path, normalised: Quaternion.Lerp flips b when the two rotations lie in opposite hemispheres.
            if (a is Quaternion q) return Quaternion.Lerp(q, (Quaternion)b, t);
            if (a is int i) return (int)Math.Round(Mathf.Lerp(i, (int)b, t));
            return Mathf.Lerp(Convert.ToSingle(a), Convert.ToSingle(b), t);
        }
    }

    public static class HOTween
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();
        private static HOTweenDriver driver;

        public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal)
        {
            return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal));
        }

        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            var tween = new Tweener(p_target, p_duration, p_parms);
            if (p_duration <= 0f)
            {
                tween.Step(0f);
                return tween;
            }
            tweens.Add(tween);
            if (driver == null)
            {
                var go = new GameObject("HOTween");
                UnityEngine.Object.DontDestroyOnLoad(go);
                driver = go.AddComponent<HOTweenDriver>();
            }
            return tween;
        }

        /// <summary>Stops every tween on the target without completing it; returns how many were stopped.</summary>
        public static int Kill(object p_target)
        {
            return tweens.RemoveAll(t => ReferenceEquals(t.target, p_target));
        }

        internal static void Update(float scaledDelta, float realDelta)
        {
            foreach (var tween in tweens.ToArray())
                if (tweens.Contains(tween) && tween.Step(tween.independent ? realDelta : scaledDelta))
                    tweens.Remove(tween);
        }
    }

    /// <summary>The hidden driver: steps every running tween once a frame.</summary>
    public class HOTweenDriver : MonoBehaviour
    {
        private void Update()
        {
            HOTween.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }
    }
}
