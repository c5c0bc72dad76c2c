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
            int open = this.contents.IndexOf('"'), close = open < 0 ? -1 : this.contents.IndexOf('"', open + 1);
            shader = new Shader { name = close < 0 ? string.Empty : this.contents.Substring(open + 1, close - open - 1) };
        }

        public Material(Shader shader) : this(string.Empty) { this.shader = shader; }

        public Material(Material source)
        {
            if (ReferenceEquals(source, null)) throw new ArgumentNullException(nameof(source));
            name = source.name;
            contents = source.contents;
            color = source.color;
            shader = source.shader;
            renderQueue = source.renderQueue;
            m_properties = new Dictionary<string, object>(source.m_properties);
        }

        internal string contents { get; private set; }
        public Color color { get; set; }
        public Shader shader { get; set; }

        /// <summary>The shader properties set, by name.</summary>
        internal readonly Dictionary<string, object> m_properties = new Dictionary<string, object>();
        public void SetColor(string propertyName, Color color) { m_properties[propertyName] = color; }
        public void SetFloat(string propertyName, float value) { m_properties[propertyName] = value; }
        public bool SetPass(int pass) { return true; }

        /// <summary>The queue the material is drawn at (the opaque geometry queue until set).</summary>
        public int renderQueue { get; set; } = 2000;
        public Texture GetTexture(string propertyName) { return Get(propertyName) as Texture; }
        public void SetTexture(string propertyName, Texture texture) { m_properties[propertyName] = texture; }
        public float GetFloat(string propertyName) { return Get(propertyName) is float f ? f : 0f; }
        public Vector4 GetVector(string propertyName) { return Get(propertyName) is Vector4 v ? v : new Vector4(); }
        public void SetVector(string propertyName, Vector4 value) { m_properties[propertyName] = value; }
        object Get(string propertyName) { object value; m_properties.TryGetValue(propertyName, out value); return value; }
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
