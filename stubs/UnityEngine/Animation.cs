// Stand-in of the Unity engine: Animation, holding the clips added to it by name; nothing is played.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationClip> m_clips = new Dictionary<string, AnimationClip>();

        /// <summary>Adds (or replaces) the clip under that name.</summary>
        public void AddClip(AnimationClip clip, string newName)
        {
            if (ReferenceEquals(clip, null))
            {
                Debug.LogError("AddClip: the clip is null");
                return;
            }
            m_clips[newName] = clip;
        }

        public AnimationClip GetClip(string name)
        {
            AnimationClip clip;
            return m_clips.TryGetValue(name, out clip) ? clip : null;
        }

        /// <summary>A copy (Instantiate) has its own list of clips.</summary>
        internal override Object CloneShallow()
        {
            Animation copy = (Animation)base.CloneShallow();
            copy.m_clips = new Dictionary<string, AnimationClip>(m_clips);
            return copy;
        }
    }
}
