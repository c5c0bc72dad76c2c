// Stand-in of the Unity engine: Camera, holding its settings and giving its real view and projection
// matrices; nothing is rendered.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2 }

    /// <summary>Starts with the engine's defaults (60° field of view, clip planes 0.3 and 1000, every
    /// layer). The pixel size is the target texture's, or the screen's without one; aspect follows it
    /// until set; projectionMatrix is the perspective one of the settings until set.</summary>
    public class Camera : Behaviour
    {
        float? m_aspect;
        Matrix4x4? m_projection;

        /// <summary>The first enabled camera of an active object tagged "MainCamera".</summary>
        public static Camera main
        {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera")); }
        }

        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = new Color(0.192f, 0.302f, 0.475f, 0f);
        public int cullingMask { get; set; } = -1;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        public RenderTexture targetTexture { get; set; }
        public bool useOcclusionCulling { get; set; } = true;
        public bool hdr { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }

        public int pixelWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        public int pixelHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        public float aspect
        {
            get { return m_aspect ?? (pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight); }
            set { m_aspect = value; }
        }

        public Matrix4x4 projectionMatrix
        {
            get
            {
                if (m_projection.HasValue) return m_projection.Value;
                float f = 1f / (float)Math.Tan(fieldOfView * Math.PI / 360.0);
                float n = nearClipPlane, fa = farClipPlane;
                Matrix4x4 m = Matrix4x4.zero;
                m.m00 = f / aspect;
                m.m11 = f;
                m.m22 = -(fa + n) / (fa - n);
                m.m23 = -2f * fa * n / (fa - n);
                m.m32 = -1f;
                return m;
            }
            set { m_projection = value; }
        }

        /// <summary>World to camera space, with the camera looking down its -z as the engine has it.</summary>
        public Matrix4x4 worldToCameraMatrix
        {
            get
            {
                Matrix4x4 flip = Matrix4x4.zero;
                flip.m00 = 1f; flip.m11 = 1f; flip.m22 = -1f; flip.m33 = 1f;
                return flip * transform.worldToLocalMatrix;
            }
        }

        /// <summary>The point in the camera's viewport: (0, 0) bottom-left to (1, 1) top-right, z the
        /// distance in front of the camera.</summary>
        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 eye = worldToCameraMatrix.MultiplyPoint(position);
            Vector4 clip = projectionMatrix * new Vector4(eye.x, eye.y, eye.z, 1f);
            return new Vector3((clip.x / clip.w + 1f) * 0.5f, (clip.y / clip.w + 1f) * 0.5f, -eye.z);
        }


        public void SetReplacementShader(Shader shader, string replacementTag) { }
    }
}
