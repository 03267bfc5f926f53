// Stand-in for DOTween (DG.Tweening): tweens that advance each frame with the player loop, by
// Time.deltaTime, eased with DOTween's default OutQuad, ending exactly on their end value, with
// OnComplete, ids, targets, Pause/Play and Kill.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public sealed class TweenerCore<T> : DG.Tweening.Tweener
    {
        readonly DOGetter<T> m_Getter;
        readonly DOSetter<T> m_Setter;
        readonly T m_End;
        readonly System.Func<T, T, float, T> m_Lerp;
        T m_Start;

        internal TweenerCore(DOGetter<T> getter, DOSetter<T> setter, T end, float duration, System.Func<T, T, float, T> lerp)
        {
            m_Getter = getter;
            m_Setter = setter;
            m_End = end;
            m_Lerp = lerp;
            this.duration = duration;
        }

        internal override void Startup() { m_Start = m_Getter(); }

        internal override void Apply(float eased)
        {
            m_Setter(eased >= 1f ? m_End : m_Lerp(m_Start, m_End, eased));
        }
    }
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        public object id;
        public object target;
        public TweenCallback onComplete;
        internal float duration;
        internal float elapsed;
        internal bool playing = true;
        internal bool complete;
        internal bool active = true;
        bool m_Started;

        /// <summary>Reads the start value on the first step, as DOTween does at a tween's startup.</summary>
        internal abstract void Startup();

        /// <summary>Sets the value for an eased fraction from 0 to 1.</summary>
        internal abstract void Apply(float eased);

        internal void Step(float dt)
        {
            if (!m_Started)
            {
                m_Started = true;
                Startup();
            }
            elapsed += dt;
            if (elapsed >= duration)
            {
                Finish();
                return;
            }
            float t = elapsed / duration;
            Apply(t * (2f - t));
        }

        /// <summary>Jumps to the end value and calls OnComplete once.</summary>
        internal void Finish()
        {
            if (complete)
            {
                return;
            }
            if (!m_Started)
            {
                m_Started = true;
                Startup();
            }
            elapsed = duration;
            Apply(1f);
            complete = true;
            active = false;
            if (onComplete != null)
            {
                onComplete();
            }
        }
    }

    public abstract class Tweener : Tween
    {
    }

    public sealed class Sequence : Tween
    {
        internal System.Action startup;
        internal System.Action<float> apply;

        internal override void Startup() { startup(); }
        internal override void Apply(float eased) { apply(eased); }
    }

    public class DOTween
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();
        static DOTweenComponent s_Runner;

        /// <summary>The hidden object whose Update drives the tweens; made again after the player reset.</summary>
        internal class DOTweenComponent : MonoBehaviour
        {
            void Update()
            {
                foreach (Tween t in s_Tweens.ToArray())
                {
                    if (t.active && t.playing)
                    {
                        t.Step(Time.deltaTime);
                    }
                }
                s_Tweens.RemoveAll(t => !t.active);
            }

            void OnDestroy()
            {
                if (s_Runner == this)
                {
                    s_Tweens.Clear();
                }
            }
        }

        internal static T Add<T>(T t) where T : Tween
        {
            if (s_Runner == null)
            {
                GameObject go = new GameObject("[DOTween]");
                go.hideFlags = HideFlags.HideAndDontSave;
                Object.DontDestroyOnLoad(go);
                s_Tweens.Clear();
                s_Runner = go.AddComponent<DOTweenComponent>();
            }
            s_Tweens.Add(t);
            return t;
        }

        public static TweenerCore<float> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new TweenerCore<float>(getter, setter, endValue, duration, (a, b, f) => a + (b - a) * f));
        }

        public static TweenerCore<Vector3> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Add(new TweenerCore<Vector3>(getter, setter, endValue, duration, (a, b, f) => a + (b - a) * f));
        }

        /// <summary>A virtual tween: the setter gets the values from startValue to endValue.</summary>
        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            float v = startValue;
            return To(() => v, x => { v = x; setter(x); }, endValue, duration);
        }

        /// <summary>Kills the tweens whose id or target is targetOrId; complete sends them to their end first.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            int killed = 0;
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.active && (Equals(t.id, targetOrId) || Equals(t.target, targetOrId)))
                {
                    t.Kill(complete);
                    killed++;
                }
            }
            return killed;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetId<T>(this T t, object id) where T : Tween
        {
            t.id = id;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            t.target = target;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active)
            {
                return;
            }
            if (complete)
            {
                t.Finish();
            }
            t.active = false;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t != null)
            {
                t.playing = false;
            }
            return t;
        }

        public static bool IsComplete(this Tween t) { return t.complete; }
        public static bool IsPlaying(this Tween t) { return t.active && t.playing && !t.complete; }
    }

    public static class ShortcutExtensions
    {
        public static TweenerCore<Vector3> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.position, x => target.position = Snap(x, snapping), endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition, x => target.localPosition = Snap(x, snapping), endValue, duration).SetTarget(target);
        }

        public static TweenerCore<float> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return DOTween.To(() => target.localPosition.y, y =>
            {
                Vector3 p = target.localPosition;
                p.y = snapping ? Mathf.Round(y) : y;
                target.localPosition = p;
            }, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3> DOLocalRotate(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.To(() => target.localEulerAngles, x => target.localEulerAngles = x, endValue, duration).SetTarget(target);
        }

        public static TweenerCore<Vector3> DOScale(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localScale, x => target.localScale = x, new Vector3(endValue, endValue, endValue), duration).SetTarget(target);
        }

        /// <summary>Moves to endValue while hopping numJumps times, each up to jumpPower above the straight path.</summary>
        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            Vector3 start = Vector3.zero;
            int jumps = Mathf.Max(1, numJumps);
            Sequence s = new Sequence { duration = duration, target = target };
            s.startup = () => start = target.position;
            s.apply = f =>
            {
                Vector3 p = Vector3.Lerp(start, endValue, f);
                float hop = f * jumps % 1f;
                p.y += f >= 1f ? 0f : jumpPower * 4f * hop * (1f - hop);
                target.position = Snap(p, snapping);
            };
            return DOTween.Add(s);
        }

        /// <summary>Kills the tweens started on this component; complete sends them to their end first.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        static Vector3 Snap(Vector3 v, bool snapping)
        {
            return snapping ? new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z)) : v;
        }
    }
}
