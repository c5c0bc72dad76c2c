/*
 * Renders one 3D model into an NGUI UITexture. CreateRoleModelGNUI makes a far-off host object on
 * the UI layer. ShowModel then reparents the given model under the host, aims a camera at it and
 * shows that camera's RenderTexture in MainTexture. MainTexture must be assigned between those two
 * calls, because ShowModel sets its size before any other check. A failure tears the host down
 * through DestoryThisModel.
 */
using UnityEngine;

public class RoleModelNGUI : MonoBehaviour {


    /// <summary>
    /// This count is never decremented, so each new host lands 10 units further out on every axis;
    /// for example, the third host gets (520, 520, 520).
    /// </summary>
    static int ModelNum = 0;

    static Vector3 CameraLocalPosition = new Vector3(0, 2.42f, 7.2f);
    public GameObject RoleRootNode;
    private float m_cameraAspect;//摄像机宽高比

    static public RoleModelNGUI CreateRoleModelGNUI(string name)
    {
        GameObject go = new GameObject(name);
        go.transform.localPosition = new Vector3(500 + ModelNum * 10.0f, 500 + ModelNum * 10.0f, 500 + ModelNum * 10.0f);
        GameObjectTools.SetLayers(go, LayerManager.UI_Layer);
        DontDestroyOnLoad(go);
        ModelNum++;
        return go.AddComponent<RoleModelNGUI>();
    }

    //摄像机
    public Camera MainCamera
    {
        get;
        set;
    }
    public UITexture MainTexture
    {
        get;
        set;
    }
    public RenderTexture MainRenderTexture
    {
        get;
        set;
    }
    //展示模型
    public  bool ShowModel(GameObject go, int width = 256, int height = 256, int cameraSize = 20, float scale = 1.0f, float adjustX = 0, float adjustY = 0, float adjustZ = 0)
    {

        m_cameraAspect = (float)width / (float)height;
        // The RenderTexture is built only once, and later calls reuse it. A new width or height
        // then resizes MainTexture but not the render target.
        if (MainRenderTexture == null)
        {
            MainRenderTexture = new RenderTexture(width, height, 24, RenderTextureFormat.ARGB32);
        }
        MainRenderTexture.useMipMap = false;
        MainRenderTexture.anisoLevel = 0;
        MainTexture.width = width;
        MainTexture.height = height;

        if (null == go)
        {
            DestoryThisModel();
            return false;
        }

        if (!CreateModel(go))
        {
            DestoryThisModel();
            return false;
        }

        if (!CreateCamera(cameraSize, scale, adjustX, adjustY, adjustZ))
        {
            DestoryThisModel();
            return false;
        }

        MainTexture.mainTexture = MainRenderTexture;

        return true;
    }

    //创建摄像机
    bool CreateCamera(int cameraSize, float scale, float adjustX, float adjustY, float adjustZ)
    {

        if (MainCamera == null)
        {
            MainCamera = new GameObject("camera", typeof(Camera)).GetComponent<Camera>();
        }
        MainCamera.enabled = true;
        MainCamera.cullingMask = MaskOfLayers(gameObject.layer);

        MainCamera.clearFlags = CameraClearFlags.SolidColor;
        MainCamera.backgroundColor = new Color(0, 0, 0, 0);

        // Smaller values zoom in: cameraSize 20 with scale 2 gives a 10-degree field of view.
        MainCamera.fieldOfView = cameraSize / scale;
        MainCamera.targetTexture = MainRenderTexture;
        MainCamera.aspect = m_cameraAspect;


        Transform pParent = RoleRootNode.transform;
        if (null == pParent)
            return false;

        // Parenting to the model first makes the position and rotation below relative to it.
        // Euler(10, 180, 0) turns the camera back toward the model and tilts it down 10 degrees.
        MainCamera.transform.parent = pParent;

        // Adjust values move the camera the opposite way: adjustY 0.5 puts it at y 1.92.
        MainCamera.transform.localPosition = CameraLocalPosition + new Vector3(-adjustX, -adjustY, -adjustZ);
        MainCamera.transform.localRotation = Quaternion.Euler(new Vector3(10f, 180f, 0f));

        // Reparenting keeps the world pose just set and leaves the host, not the model, as the
        // camera's parent.
        MainCamera.transform.parent = transform;
        MainCamera.enabled = true;
        MainCamera.farClipPlane = 20f;

        return true;
    }

    //销毁本模块
    public void DestoryThisModel()
    {
        OnDestroy();

        // The UITexture is cleared here because OnDestroy has just destroyed the RenderTexture it
        // was showing.
        MainTexture.mainTexture = null;
        MainTexture = null;
        MainCamera = null;
        // Destroying the host makes Unity call OnDestroy again, which then finds its fields
        // already cleared.
        Destroy(gameObject);
    }

    //创建模型
    bool CreateModel(GameObject pModel)
    {
        return RefreshModel(pModel);
    }

    //刷新模型(如换装)
    public bool RefreshModel(GameObject pNewModel)
    {

        // The passed object becomes the model, and the previous RoleRootNode is dropped without
        // being destroyed. Its Rigidbody is removed, and its layer is set to the host's layer,
        // which is the only layer in the camera's culling mask.
        RoleRootNode = pNewModel;

        RoleRootNode.name = "model";
        Rigidbody rigidbody = RoleRootNode.GetComponent<Rigidbody>();
        if (null != rigidbody)
        {
            Destroy(rigidbody);
        }
        GameObjectTools.SetParent(RoleRootNode, gameObject, true);
        RoleRootNode.transform.localPosition = Vector3.zero;
        RoleRootNode.transform.localRotation = Quaternion.Euler(Vector3.zero);
        GameObjectTools.SetLayers(RoleRootNode, gameObject.layer);

        return true;
    }

    //----------释放资源-------
    public void OnDestroy()
    {
        if (RoleRootNode != null)
        {
            if (MainCamera != null)
                MainCamera.enabled = false;

            RoleRootNode = null;
        }

        // The render target is freed even when no model was placed (ShowModel with a null model).
        if (MainRenderTexture != null)
        {
            Destroy(MainRenderTexture);
            MainRenderTexture = null;
        }
    }

    public int MaskOfLayers(params int[] layers)
    {
        int mask = 0;
        // The mask 31 keeps the shift inside an int: layer 5 gives 32, and layer 37 also gives 32.
        foreach (int layer in layers)
            mask |= 1 << (layer & 31);

        return mask;
    }
}
