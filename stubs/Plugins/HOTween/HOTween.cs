// Stand-in of HOTween (Holoville): tweens of a property of an object, moved on each frame of the
// engine's loop by a hidden "HOTween" object, as HOTween does; only the parts the code calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
    public enum EaseType { Linear }

    /// <summary>Restart starts each loop again from the start; Yoyo and YoyoInverse go back on every
    /// second loop (the inverse easing of YoyoInverse is the same for Linear).</summary>
    public enum LoopType { Restart, Yoyo, YoyoInverse }

    /// <summary>What a tween hands to its callbacks.</summary>
    public class TweenEvent
    {
    }

    /// <summary>The settings of a tween: the property and its end value, the easing, the loops.</summary>
    public class TweenParms
    {
        internal string propName;
        internal object endValue;
        internal EaseType easeType = EaseType.Linear;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;

        public TweenParms Prop(string p_propName, object p_endVal)
        {
            propName = p_propName;
            endValue = p_endVal;
            return this;
        }

        public TweenParms Ease(EaseType p_easeType)
        {
            easeType = p_easeType;
            return this;
        }

        /// <summary>The number of loops; -1 loops for ever.</summary>
        public TweenParms Loops(int p_loops, LoopType p_loopType)
        {
            loops = p_loops;
            loopType = p_loopType;
            return this;
        }
    }

    /// <summary>A running tween of a Vector3 property from its value at the start to the end value.</summary>
    public class Tweener
    {
        internal readonly object target;
        readonly PropertyInfo prop;
        readonly Vector3 from, to;
        readonly float duration;
        readonly TweenParms parms;
        float elapsed;

        internal Tweener(object target, float duration, TweenParms parms)
        {
            this.target = target;
            this.duration = duration;
            this.parms = parms;
            prop = target.GetType().GetProperty(parms.propName);
            if (prop == null || prop.PropertyType != typeof(Vector3) || !(parms.endValue is Vector3))
                throw new ArgumentException("HOTween: no Vector3 property " + parms.propName + " on " + target.GetType().Name);
            from = (Vector3)prop.GetValue(target, null);
            to = (Vector3)parms.endValue;
        }

        /// <summary>Moves the property on by a time step; false once all the loops are done.</summary>
        internal bool Update(float step)
        {
            elapsed += step;
            int loop = duration > 0f ? (int)(elapsed / duration) : int.MaxValue;
            bool done = parms.loops >= 0 && loop >= parms.loops;
            if (done) loop = parms.loops - 1;
            float t = done ? 1f : (elapsed - loop * duration) / duration;
            if (parms.loopType != LoopType.Restart && loop % 2 == 1) t = 1f - t;
            prop.SetValue(target, Vector3.LerpUnclamped(from, to, t), null);
            return !done;
        }
    }

    /// <summary>Starts and stops tweens; they move on each frame of the engine's loop.</summary>
    public static class HOTween
    {
        static readonly List<Tweener> s_tweens = new List<Tweener>();
        static GameObject s_host;

        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            if (!s_host)
            {
                s_tweens.Clear();
                s_host = new GameObject("HOTween");
                s_host.AddComponent<HOTweenComponent>();
                UnityEngine.Object.DontDestroyOnLoad(s_host);
            }
            Tweener tweener = new Tweener(p_target, p_duration, p_parms);
            s_tweens.Add(tweener);
            return tweener;
        }

        /// <summary>Stops every tween of the target where it is; returns how many were stopped.</summary>
        public static int Kill(object p_target)
        {
            return s_tweens.RemoveAll(t => t.target == p_target);
        }

        internal static void Update(float step)
        {
            // A tween of a destroyed engine object ends with it.
            s_tweens.RemoveAll(t => (t.target is UnityEngine.Object o && !o) || !t.Update(step));
        }
    }

    /// <summary>The hidden behaviour that runs the tweens on each frame.</summary>
    public class HOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            HOTween.Update(Time.deltaTime);
        }
    }
}
