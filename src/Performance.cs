/*
 * Tracks which registered scene objects have been drawn, by rendering them with per-object id
 * colours through a second camera. Open builds a half-size render texture and a camera parented to
 * the main camera that uses a replacement shader. AddGameObject gives each renderer a 24-bit id in
 * its _sceneid colour and swaps in a material built from Performance/SceneIdUnShow. Each Update
 * reads the texture back, decodes the ids and records which objects are visible in that frame. The
 * first time an id appears, Update gives that object its original material back; Check reports the
 * objects whose ids have not appeared yet. Instance is null until init runs, and Update does
 * nothing until Open has run.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Performance
{
    private Camera m_camera_component = null;
    private Camera m_main_camera = null;
    private GameObject m_camera_obj = null;
    /// <summary>
    /// The render texture receives the id pass; m_texture_2d is a CPU copy of the same size that
    /// Update reads its pixels from.
    /// </summary>
    private RenderTexture m_render_tex = null;
    private Texture2D m_texture_2d = null;
    /// <summary>
    /// Scene id from the last Initialize; passing the same id again makes Initialize return at
    /// once.
    /// </summary>
    private string m_sceneID = string.Empty;
    /// <summary>
    /// Counter for the last id handed out. It is incremented before use, so the first object gets
    /// 1.
    /// </summary>
    private int object_id = 0;
    /// <summary>
    /// True between Open and Close; both check it, so a repeated call has no effect.
    /// </summary>
    private bool is_open = false;
    /// <summary>
    /// Per-object record: the object, the material it had when registered, and the replacement it
    /// wears until its id is first read back.
    /// </summary>
    struct matInfo
    {
        public GameObject game_obj;
        public Material material;
        public Material un_show_material;
    }
    //只有生成了的物件都会加入到list里面来，供每次进入场景使用
    Dictionary<int, int> obj_name_id_list = new Dictionary<int, int>();
    //从id to object
    Dictionary<int, int> find_Instanceid_list = new Dictionary<int, int>();

    /// <summary>
    /// Unity instance id to scene id, for objects found in the last Update's frame; cleared before
    /// every read-back.
    /// </summary>
    Dictionary<int, int> current_show_list = new Dictionary<int, int>();
    /// <summary>
    /// Every id decoded so far, including 0 and ids that belong to no object. Later Updates skip
    /// these ids, so an object's material is restored at most once.
    /// </summary>
    Dictionary<int, string> obj_show_id_name_list = new Dictionary<int, string>();
    /// <summary>
    /// Scene id to materials, for registered objects whose id has not been decoded yet. Update
    /// removes entries and Check lists what is left.
    /// </summary>
    Dictionary<int, matInfo> obj_not_show_id_mat_list = new Dictionary<int, matInfo>();

    static Performance ms_instance = null;
    public static Performance Instance
    {
        get
        {
            return ms_instance;
        }
    }
    /// <summary>
    /// Replaces the shared instance with a new one, which leaves all tables of the old one behind.
    /// </summary>
    public static void init()
    {
        ms_instance = new Performance();
    }
    /// <summary>
    /// The same scene id does nothing. A new id closes the pass (the unseen objects get their own
    /// materials back), clears all ids and registers only the GameObjects that exist now, so
    /// objects spawned later need AddGameObject.
    /// </summary>
    public void Initialize(string sceneID)
    {
        if (sceneID == m_sceneID)
        {
            return;
        }
        // Close runs first, so the previous scene's unseen objects get their original materials
        // back before the tables are cleared.
        UnInitialize();
        m_sceneID = sceneID;
        Open();
        // FindObjectsOfType returns active objects only, so inactive ones are not registered here.
        GameObject[] gameObjects = (GameObject[])UnityEngine.Object.FindObjectsOfType(typeof(GameObject));
        foreach (var obj in gameObjects)
		{            
			AddGameObject(obj);       
		}
    }

    public void Open()
    {
        if (is_open)
        {
            return;
        }
        // Camera.main must exist. The settings below copy its clip planes, field of view and
        // culling mask so the id pass sees the same view.
        GameObject main_camera = Camera.main.transform.gameObject;
        m_main_camera = Camera.main;
        // Integer half of the main camera's size, e.g. 1280×720 gives 640×360. Linear read-write
        // keeps the id bytes free of sRGB conversion.
        m_render_tex = new RenderTexture((int)(m_main_camera.pixelWidth/2), (int)(m_main_camera.pixelHeight/2), 24, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
        m_render_tex.anisoLevel = 0;
        m_render_tex.filterMode = FilterMode.Point;
        m_texture_2d = new Texture2D(m_render_tex.width, m_render_tex.height, TextureFormat.ARGB32, false);
        m_texture_2d.filterMode = FilterMode.Point;
        m_texture_2d.anisoLevel = 0;
        m_camera_obj = new GameObject("SceneIdCamera");
        m_camera_component = (Camera)m_camera_obj.AddComponent(typeof(Camera));
        m_camera_component.targetTexture = m_render_tex;
        m_camera_component.backgroundColor = new Color(0, 0, 0, 0);
        m_camera_component.farClipPlane = Camera.main.farClipPlane;
        m_camera_component.nearClipPlane = Camera.main.nearClipPlane;
        m_camera_component.fieldOfView = Camera.main.fieldOfView;
        m_camera_component.cullingMask = Camera.main.cullingMask;
		m_camera_component.transform.position = main_camera.transform.position;
        m_camera_component.transform.rotation = main_camera.transform.rotation;
        // Setting the parent keeps the world rotation copied above, and the zero local position
        // puts the id camera exactly on the main camera, which it then follows.
        m_camera_obj.transform.parent = main_camera.transform;
        m_camera_obj.transform.localPosition = new Vector3(0, 0, 0);
        m_camera_component.SetReplacementShader(Shader.Find("Performance/SceneId"), "RenderType");
        
        // Close gives unseen objects their original materials back, so reopening puts the
        // replacements on again. Destroyed objects compare equal to null and are skipped.
        foreach(var temp in obj_not_show_id_mat_list)
        {
            matInfo info = temp.Value;
            if (info.game_obj == null)
                continue;
            info.game_obj.renderer.material = info.un_show_material;
        }

        is_open = true;
    }

    public void Close()
    {
        if (!is_open)
        {
            return;
        }

        current_show_list.Clear();
        UnityEngine.Object.Destroy(m_texture_2d);
        UnityEngine.Object.Destroy(m_render_tex);
        UnityEngine.Object.Destroy(m_camera_obj);
        // Unseen objects get their original materials back; the table is kept so a later Open can
        // swap them again.
        foreach (var temp in obj_not_show_id_mat_list)
        {
            matInfo info = temp.Value;
            if (info.game_obj == null)
                continue;
            info.game_obj.renderer.material = info.material;
        }
        is_open = false;
    }

    public void UnInitialize()
    {
        Close();
        UnityEngine.Object.Destroy(m_camera_obj);
        // Reset together with all tables, so ids start again at 1 for the next scene.
        object_id =0;
        obj_name_id_list.Clear();
        find_Instanceid_list.Clear();
        obj_show_id_name_list.Clear();
        obj_not_show_id_mat_list.Clear();
        current_show_list.Clear();
    }

    public void AddGameObject(GameObject obj)
    {
        Renderer rd = obj.GetComponent<Renderer>();
        if (rd == null)
            return;
        //过滤的对象列表
        if (rd.material.shader.name == "Custom/distortadd" || rd.material.shader.name == "Custom/distortaddwithoufog")
        {
            // Objects with these two shaders get a black id with alpha 1 and are not registered,
            // so they are neither swapped nor tracked.
            rd.material.SetColor("_sceneid", new Color(0, 0, 0, 1));
            return;
        }
        int obj_temp_id = 0;
        // Keyed by the Unity instance id, so a second call for the same object has no effect.
        if (obj_name_id_list.TryGetValue(obj.GetInstanceID(), out obj_temp_id))
        {
            return;
        }
        object_id++;
        // Split into three bytes, red highest: 70000 (0x011170) gives r=1, g=17, b=112. Only the
        // low 24 bits of the counter are kept.
        byte id3 = (byte)(object_id >> 16);
        byte id2 = (byte)(object_id >> 8);
        byte id1 = (byte)(object_id);
        Color32 id = new Color32(id3, id2, id1, 0);
        rd.material.SetColor("_sceneid", id);
        obj_name_id_list.Add(obj.GetInstanceID(), object_id);
        find_Instanceid_list.Add(object_id, obj.GetInstanceID());
        Material unShowMaterial = new Material(Shader.Find("Performance/SceneIdUnShow"));
        unShowMaterial.SetColor("_sceneid", id);
        matInfo info;
        // The original is stored before the swap below, so that Close and Update can put it back.
        info.material = rd.material;
        info.un_show_material = unShowMaterial;
        info.game_obj = obj;
        obj.renderer.material = unShowMaterial;
        obj_not_show_id_mat_list.Add(object_id, info);
    }

    public void Update()
    {
        if (!is_open ||m_texture_2d == null)
        {
            return;
        }
        // ReadPixels copies from the active render texture, which is reset to null afterwards.
        RenderTexture.active = m_render_tex;
        m_texture_2d.ReadPixels(new Rect(0, 0, m_render_tex.width, m_render_tex.height), 0, 0, false);
        m_texture_2d.Apply();
        RenderTexture.active = null;
        Color32[] pixels = m_texture_2d.GetPixels32();
        current_show_list.Clear();
        foreach (var color in pixels)
        {
            // Inverse of the encoding in AddGameObject: r=1, g=17, b=112 gives 65536+4352+112 =
            // 70000. Alpha is ignored.
            int id3 = color.r << 16;
            int id2 = color.g << 8;
            int id1 = color.b;
            int id = id3 | id2 | id1;
            int instanceId = 0;
            int shownId;
            if (find_Instanceid_list.TryGetValue(id, out instanceId))
            {
                //保证唯一
                if (!current_show_list.TryGetValue(instanceId, out shownId))
                {
                    current_show_list.Add(instanceId, id);
                }
            }

            string str = string.Empty;
            //是刷新过来的
            if (obj_show_id_name_list.TryGetValue(id, out str))
            {
                continue;
            }
            // Recorded whatever the id is, so the block below runs once per id for the life of the
            // scene.
            obj_show_id_name_list.Add(id, str);
            // Id 0 is skipped because the counter starts handing out ids at 1.
            if (id != 0)
            {
                //如果是显示的，还原回原来的材质
                matInfo info;
                if (obj_not_show_id_mat_list.TryGetValue(id, out info))
                {
                    if (info.game_obj != null && info.game_obj.renderer != null)
                    {
                        info.game_obj.renderer.material = info.material;
                    }
                }
                // Once removed, the object is no longer reported by Check, and Open and Close stop
                // swapping its material.
                obj_not_show_id_mat_list.Remove(id);
            }
        }
    }

    /// <summary>
    /// Takes a Unity instance id, not a scene id, and answers only for the frame read by the last
    /// Update.
    /// </summary>
    public bool CheckCurrentRenderObject(int id)
    {
        int ret = 0;
        if (current_show_list.TryGetValue(id, out ret))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Appends, without clearing the list, each object whose id has not appeared since it was
    /// registered. Entries may be objects that have since been destroyed.
    /// </summary>
    public void Check(List<GameObject> list)
    {
        foreach (var tmp in obj_not_show_id_mat_list)
        {
            list.Add(tmp.Value.game_obj);
        }
    }
}
