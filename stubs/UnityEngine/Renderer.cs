// Stand-in of the Unity engine: Material and Renderer, holding what is set on them; nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Holds the shader text it was made with and its main colour (white until set).</summary>
    public class Material : Object
    {
        public Material(string contents)
        {
            this.contents = contents ?? string.Empty;
            color = new Color(1f, 1f, 1f, 1f);
        }

        public Material(Material source)
        {
            if (ReferenceEquals(source, null)) throw new ArgumentNullException(nameof(source));
            name = source.name;
            contents = source.contents;
            color = source.color;
            shader = source.shader;
            renderQueue = source.renderQueue;
            m_props = new Dictionary<string, object>(source.m_props);
        }

        internal string contents { get; private set; }
        public Color color { get; set; }

        /// <summary>The shader, and the queue it is drawn at (the opaque geometry queue until set);
        /// the properties set by name are held as they are set.</summary>
        public Shader shader { get; set; }
        public int renderQueue { get; set; } = 2000;
        Dictionary<string, object> m_props = new Dictionary<string, object>();
        public Texture GetTexture(string propertyName) { return Get(propertyName) as Texture; }
        public void SetTexture(string propertyName, Texture texture) { m_props[propertyName] = texture; }
        public float GetFloat(string propertyName) { return Get(propertyName) is float f ? f : 0f; }
        public void SetFloat(string propertyName, float value) { m_props[propertyName] = value; }
        public Vector4 GetVector(string propertyName) { return Get(propertyName) is Vector4 v ? v : new Vector4(); }
        public void SetVector(string propertyName, Vector4 value) { m_props[propertyName] = value; }
        object Get(string propertyName) { object value; m_props.TryGetValue(propertyName, out value); return value; }
    }

    /// <summary>material hands out the renderer's own copy of its shared material, made on the first
    /// read (named "... (Instance)") and used as the shared one from then on, as the engine does.</summary>
    public class Renderer : Component
    {
        Material m_shared;
        Material m_instance;

        public Material sharedMaterial
        {
            get { return m_shared; }
            set { m_shared = value; m_instance = null; }
        }

        public Material material
        {
            get
            {
                if (m_instance == null && m_shared != null)
                {
                    m_instance = new Material(m_shared);
                    m_instance.name = m_shared.name + " (Instance)";
                    m_shared = m_instance;
                }
                return m_instance;
            }
            set { m_shared = value; m_instance = value; }
        }
    }
}
