/*
 * Swaps the main camera's on-screen drawing for two child cameras that render with replacement
 * shaders, and can switch this back off. init creates the single instance, InitScene sets a flag
 * on materials using three named shaders, and OpenOrClose alternates between Initialize and
 * UnInitialize through the static is_open flag. Initialize renders the depth pass into a texture
 * exposed globally as _DepthTex and lets a second camera, which skips the Terrain layer, draw the
 * screen.
 */
using UnityEngine;

public class PerformanceDepth
{
	private Camera m_depth_camera;
	private Camera m_unshow_camera;
	private Camera m_main_camera;
	private GameObject m_depth_camera_obj;
	private GameObject m_unshow_camera_obj;
	private RenderTexture m_depth_render_tex;
	private static bool is_open = false;
    public static PerformanceDepth Instance
    {
        get { return ms_instance; }
    }
    private static PerformanceDepth ms_instance = null;
    public static void init()
    {
        ms_instance = new PerformanceDepth();
    }

	public void InitScene()
	{
		GameObject[] objects = Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		for (int i = 0; i < objects.Length; i++)
		{
			GameObject obj = objects[i];
			Renderer r = obj.GetComponent<Renderer>();
			if(r == null)
            	continue;

			//强制设置这些shader材质的_discard参数
			if(r.material.shader.name == "Custom/distortadd" ||
			   r.material.shader.name == "Custom/distortaddwithoufog" ||
			   r.material.shader.name == "Custom/Low-Diffuse-AlphaTexture")
			{
				// Reading r.material gives the renderer its own material copy, so _discard is set
				// per object rather than on the shared asset.
				r.material.SetFloat("_discard", 1);
			}
		}
	}

	public void Initialize()
	{
		GameObject main_camera_obj = Camera.main.transform.gameObject;
		// The main camera is cached because it is disabled at the end, after which Camera.main no
		// longer returns it; UnInitialize relies on this cached reference.
		m_main_camera = Camera.main;
		m_depth_render_tex = new RenderTexture((int)m_main_camera.pixelWidth,(int)m_main_camera.pixelHeight,24,RenderTextureFormat.Default);
		//depth camera
		m_depth_camera_obj = new GameObject("depthCamera");
		m_depth_camera = (Camera)m_depth_camera_obj.AddComponent(typeof(Camera));
		m_depth_camera.targetTexture = m_depth_render_tex;
		m_depth_camera.backgroundColor = new Color(1,1,1,1);
		m_depth_camera.farClipPlane = m_main_camera.farClipPlane;
		m_depth_camera.nearClipPlane = m_main_camera.nearClipPlane;
		m_depth_camera.fieldOfView = m_main_camera.fieldOfView;
		m_depth_camera.cullingMask = m_main_camera.cullingMask;
		m_depth_camera.depthTextureMode = DepthTextureMode.Depth;
		m_depth_camera_obj.transform.position = main_camera_obj.transform.position;
		m_depth_camera_obj.transform.rotation = main_camera_obj.transform.rotation;
		m_depth_camera_obj.transform.parent = main_camera_obj.transform;
		m_depth_camera_obj.transform.localPosition = new Vector3(0, 0, 0);
		//unshow camera
		m_unshow_camera_obj = new GameObject("unshowCamera");
		m_unshow_camera = (Camera)m_unshow_camera_obj.AddComponent(typeof(Camera));
		m_unshow_camera.backgroundColor = m_main_camera.backgroundColor;
		m_unshow_camera.farClipPlane = m_main_camera.farClipPlane;
		m_unshow_camera.nearClipPlane = m_main_camera.nearClipPlane;
		m_unshow_camera.fieldOfView = m_main_camera.fieldOfView;
		m_unshow_camera.cullingMask = m_depth_camera.cullingMask;
		// The index is masked to 0-31 before shifting, and that bit is cleared so this camera
		// draws everything the depth camera does except Terrain.
		m_unshow_camera.cullingMask &= ~(1 << (LayerMask.NameToLayer("Terrain") & 31));

		m_unshow_camera_obj.transform.position = main_camera_obj.transform.position;
		m_unshow_camera_obj.transform.rotation = main_camera_obj.transform.rotation;
		m_unshow_camera_obj.transform.parent = main_camera_obj.transform;
		m_unshow_camera_obj.transform.localPosition = new Vector3(0, 0, 0);

		//设置替换的shader
		m_depth_camera.SetReplacementShader(Shader.Find("PerFormance/Depth"), "RenderType");
		m_unshow_camera.SetReplacementShader(Shader.Find("PerFormance/DepthUnShow"), "RenderType");
		Shader.SetGlobalTexture ("_DepthTex",m_depth_render_tex);
		m_main_camera.enabled = false;
		m_unshow_camera.enabled = true;
	}

	public void UnInitialize()
	{
		// A null cached camera means Initialize has not run or UnInitialize already did, so there
		// is nothing to restore.
		if(m_main_camera == null)
			return;

		m_main_camera.enabled = true;
		m_unshow_camera.enabled = false;
		Object.Destroy(m_depth_render_tex);
		Object.Destroy(m_unshow_camera_obj);
		Object.Destroy(m_depth_camera_obj);

		m_depth_camera = null;
		m_unshow_camera = null;
		m_main_camera = null;
		m_depth_camera_obj = null;
		m_unshow_camera_obj = null;
		m_depth_render_tex = null;
	}

	public static void OpenOrClose()
	{
		// Does nothing until init has created the instance; is_open is static and tracks that one
		// instance.
		if(ms_instance == null)
			return;

		if (is_open)
		{
			ms_instance.UnInitialize();
			is_open = false;
		}
		else
		{
			ms_instance.Initialize();
			is_open = true;
		}
	}
}
