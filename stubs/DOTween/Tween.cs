// Stands in for DOTween (DG.Tweening): the tweens LuaHelper uses. Float tweens with eases,
// loops (Restart, Yoyo, Incremental) and OnComplete, advanced every frame by a hidden runner
// component; a tween whose target was destroyed is dropped.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum Ease
    {
        Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart, InQuint, OutQuint, InOutQuint, InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc, InElastic, OutElastic, InOutElastic, InBack, OutBack, InOutBack,
        InBounce, OutBounce, InOutBounce, Flash, InFlash, OutFlash, InOutFlash, INTERNAL_Zero, INTERNAL_Custom
    }

    public enum LoopType { Restart, Yoyo, Incremental }

    public abstract class Tween
    {
        internal float duration;
        internal float elapsed;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal TweenCallback onComplete;
        internal UnityEngine.Object target;
        internal bool hasTarget;
        bool started;

        /// <summary>
        /// The value at eased position t (0..1) of loop number loop.
        /// </summary>
        internal abstract void Apply(float t, int loop);
        internal virtual void Begin() { }

        /// <summary>
        /// Advances by dt seconds; true once the last loop has ended.
        /// </summary>
        internal bool Step(float dt)
        {
            if (!started)
            {
                started = true;
                Begin();
            }
            elapsed += dt;
            int loop = duration > 0 ? (int)(elapsed / duration) : int.MaxValue;
            bool done = loops >= 0 && loop >= loops;
            float t;
            if (done)
            {
                loop = Math.Max(loops, 1) - 1;
                t = 1;
            }
            else
            {
                t = (elapsed - loop * duration) / duration;
            }
            if (loopType == LoopType.Yoyo && loop % 2 == 1)
            {
                t = 1 - t;
            }
            Apply(EaseValue(ease, t), loopType == LoopType.Incremental ? loop : 0);
            if (done && onComplete != null)
            {
                // DOTween's default safe mode catches an exception thrown by a callback and logs
                // it, but this stub lets it escape Step. DOTween.Update then stops, and the
                // finished tween is never removed, so its callback runs again on the next frame.
                onComplete();
            }
            return done;
        }

        static float EaseIn(int family, float t)
        {
            switch (family)
            {
                case 0: return 1 - Mathf.Cos(t * Mathf.PI / 2);
                case 1: case 2: case 3: case 4: return Mathf.Pow(t, family + 1);
                case 5: return t == 0 ? 0 : Mathf.Pow(2, 10 * (t - 1));
                case 6: return 1 - Mathf.Sqrt(1 - t * t);
                case 7: return t == 0 || t == 1 ? t : -Mathf.Pow(2, 10 * (t - 1)) * Mathf.Sin((t - 1.075f) * 2 * Mathf.PI / 0.3f);
                case 8: return t * t * (2.70158f * t - 1.70158f);
                default: return 1 - BounceOut(1 - t);
            }
        }

        static float BounceOut(float t)
        {
            if (t < 1 / 2.75f) return 7.5625f * t * t;
            if (t < 2 / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
            if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
            t -= 2.625f / 2.75f;
            return 7.5625f * t * t + 0.984375f;
        }

        /// <summary>
        /// Sine, Quad, Cubic, Quart, Quint, Expo, Circ, Elastic, Back and Bounce, each In, Out and
        /// InOut from its In curve; Unset is the default OutQuad; the Flash eases run linear.
        /// </summary>
        internal static float EaseValue(Ease ease, float t)
        {
            if (ease == Ease.Unset)
            {
                ease = Ease.OutQuad;
            }
            if (ease < Ease.InSine || ease > Ease.InOutBounce)
            {
                return t;
            }
            int index = ease - Ease.InSine;
            int family = index / 3;
            switch (index % 3)
            {
                case 0: return EaseIn(family, t);
                case 1: return 1 - EaseIn(family, 1 - t);
                default: return t < 0.5f ? EaseIn(family, 2 * t) / 2 : 1 - EaseIn(family, 2 - 2 * t) / 2;
            }
        }
    }

    public class Tweener : Tween
    {
        DOGetter<float> getter;
        DOSetter<float> setter;
        float startValue;
        float endValue;

        internal Tweener(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
        }

        internal override void Begin()
        {
            startValue = getter();
        }

        internal override void Apply(float t, int loop)
        {
            float change = endValue - startValue;
            setter(startValue + change * loop + change * t);
        }
    }

    public static class DOTween
    {
        static List<Tween> tweens = new List<Tween>();
        static DOTweenComponent runner;

        /// <summary>
        /// Tweens a float from what getter reads when the tween starts (its first frame) to
        /// endValue in duration seconds.
        /// </summary>
        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            if (runner == null)
            {
                // The stand-in's reset destroyed the old runner: its tweens belong to a gone scene.
                tweens.Clear();
                GameObject go = new GameObject("[DOTween]");
                GameObject.DontDestroyOnLoad(go);
                runner = go.AddComponent<DOTweenComponent>();
            }
            Tweener tweener = new Tweener(getter, setter, endValue, duration);
            tweens.Add(tweener);
            return tweener;
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tween tween in tweens.ToArray())
            {
                if ((tween.hasTarget && tween.target == null) || tween.Step(deltaTime))
                {
                    tweens.Remove(tween);
                }
            }
        }
    }

    /// <summary>
    /// The hidden runner: advances every tween once per frame.
    /// </summary>
    internal class DOTweenComponent : MonoBehaviour
    {
        public void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        /// <summary>
        /// loops -1 repeats for ever.
        /// </summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            // DOTween ignores SetLoops once a tween has started, but this stub applies the new
            // count at any time, because Step reads it on every frame.
            t.loops = loops == 0 ? 1 : loops;
            t.loopType = loopType;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T SetTarget<T>(this T t, UnityEngine.Object target) where T : Tween
        {
            t.target = target;
            t.hasTarget = true;
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.position.x, x => { Vector3 p = target.position; p.x = x; target.position = p; }, endValue, duration).SetTarget(target);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.position.y, y => { Vector3 p = target.position; p.y = y; target.position = p; }, endValue, duration).SetTarget(target);
        }

        public static Tweener DOMoveZ(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.position.z, z => { Vector3 p = target.position; p.z = z; target.position = p; }, endValue, duration).SetTarget(target);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localPosition.x, x => { Vector3 p = target.localPosition; p.x = x; target.localPosition = p; }, endValue, duration).SetTarget(target);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localPosition.y, y => { Vector3 p = target.localPosition; p.y = y; target.localPosition = p; }, endValue, duration).SetTarget(target);
        }

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration)
        {
            return DOTween.To(() => target.localPosition.z, z => { Vector3 p = target.localPosition; p.z = z; target.localPosition = p; }, endValue, duration).SetTarget(target);
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return DOTween.To(() => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue, duration).SetTarget(target);
        }
    }
}
