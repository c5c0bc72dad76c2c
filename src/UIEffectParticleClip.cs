/*
 * Makes particle and NcEffectAniBehaviour effects under this object follow an NGUI panel's clip
 * rectangle. Start copies each child renderer's material, switches it to a clip-capable shader and
 * keeps it in matlist. Adjust writes the panel's viewport rectangle and softness into those
 * materials every frame unless UIPanelStatic is set. OnDestroy switches the shaders back and drops
 * the list.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 用于更新 2D 特效 particlesystem 的剪裁区域
/// </summary>
public class UIEffectParticleClip : MonoBehaviour {

	/// <summary>
	/// 裁剪区域的左下角位置
	/// </summary>
	public Vector2 pos1 = Vector2.zero;
	/// <summary>
	/// 裁剪区域的右上角位置
	/// </summary>
	public Vector2 pos2 = Vector2.zero;
    public UIPanel panel;
    private List<Material> matlist;
    public bool UIPanelStatic = false;

	void Start () {
        matlist = new List<Material>();
        // The true argument includes inactive children. Renderer.material returns a per-renderer
        // instance, so changes made here do not touch shared material assets.
        ParticleSystem[] psList = gameObject.GetComponentsInChildren<ParticleSystem>(true);
        NcEffectAniBehaviour[] aniList = gameObject.GetComponentsInChildren<NcEffectAniBehaviour>(true);
        Texture texture = null;
        Material mat = null;

        foreach (ParticleSystem ps in psList)
        {
            mat = ps.renderer.material;
            // The texture is read before the shader swap and written back after it, so the new
            // shader shows the same _MainTex.
            texture = mat.GetTexture("_MainTex");
            updateShader(mat);
            mat.SetTexture("_MainTex", texture);
            matlist.Add(mat);
        }

        aniList = gameObject.GetComponentsInChildren<NcEffectAniBehaviour>(true);

        foreach (NcEffectAniBehaviour ani in aniList)
        {
            Renderer render = ani.GetComponent<Renderer>();
            if (render == null)
                continue;
            mat = render.material;
            texture = mat.GetTexture("_MainTex");
            updateShader(mat);
            mat.SetTexture("_MainTex", texture);
            matlist.Add(mat);
        }
        
	}

    void Update()
    {
        if (!UIPanelStatic)
        {
            Adjust();
        }
    }

    private void Adjust()
    {
        Material mat = null;
        // matlist is null before Start and after dispose, and Adjust does nothing in those states.
        if (matlist == null)
            return;
        for (int i = 0; i < matlist.Count; i++)
        {
            mat = matlist[i];
            if (panel != null && mat != null && UICamera.currentCamera != null)
            {
                Vector2 clipSoftness = panel.clipSoftness;
                // Softness becomes the region size divided by the panel softness, or 1000 where
                // the softness is 0. For example, a region 400 wide with softness 20 gives 20.
                Vector2 legacyCilpSoftness = new Vector2(1000 , 1000);
                if (clipSoftness.x > 0)
                {
                    legacyCilpSoftness.x = panel.baseClipRegion.z / clipSoftness.x;
                }
                if (clipSoftness.y > 0)
                {
                    legacyCilpSoftness.y = panel.baseClipRegion.w / clipSoftness.y;
                }
                // Corners 0 and 2 are bottom-left and top-right. For viewport points (0.2, 0.1)
                // and (0.8, 0.7), the centre is (0.5, 0.4), and _SizeX and _SizeY are both 0.6.
                Vector3[] worldcorner = panel.worldCorners;
                Vector3 leftBottom = UICamera.currentCamera.WorldToViewportPoint(worldcorner[0]);
                Vector3 rightTop = UICamera.currentCamera.WorldToViewportPoint(worldcorner[2]);
                Vector3 center = Vector3.Lerp(leftBottom, rightTop, 0.5f);
                // _Rect carries the centre in x and y and the softness in z and w.
                Vector4 rect = new Vector4();
                rect.x = center.x;
                rect.y = center.y;
                rect.z = legacyCilpSoftness.x;
                rect.w = legacyCilpSoftness.y;
                mat.SetFloat("_SizeX", rightTop.x - leftBottom.x);
                mat.SetFloat("_SizeY", rightTop.y - leftBottom.y);
                mat.SetVector("_Rect", rect);
            }
        }
    }

    void updateShader(Material mat)
    {
        // Materials already on a clip variant keep their shader.
        Shader newShader = mat.shader;
        if (string.Equals(mat.shader.name, "Particles/Alpha BlendedUI"))//偷懒的热修复（崩溃的原因替换的材质没有修改shader），判断了替换的材质是那个
        {
            newShader = Shader.Find("Particles/Alpha BlendedUI3");
        }
        else if (string.Equals(mat.shader.name, "Particles/AdditiveUI"))
        {
            newShader = Shader.Find("Particles/AdditiveUI(clip)");
        }
        else if(!string.Equals(mat.shader.name, "Particles/Alpha BlendedUI3") && !string.Equals(mat.shader.name, "Particles/AdditiveUI(clip)"))
        {
            newShader = Shader.Find("Custom/ClipShader (AlphaClip)");
        }
        // Shader.Find returns null when it finds no shader. Both that case and the error shader
        // end up on the AlphaClip shader.
        if (newShader == null || newShader.name == "Hidden/InternalErrorShader")
        {
           newShader = Shader.Find("Custom/ClipShader (AlphaClip)");
        }

        mat.shader = newShader; ;
    }

    public void OnDestroy()
    {
        dispose();
    }

    private void dispose()
    {
        if (matlist == null)
            return;
        for (int i = 0; i < matlist.Count; i++)
        {
            Material mat = matlist[i];
            Texture texture = mat.GetTexture("_MainTex");
            // This reverses the two named swaps in updateShader. Any other shader, the AlphaClip
            // one included, is set to Particles/AdditiveUI.
            if (string.Equals(mat.shader.name, "Particles/Alpha BlendedUI3"))
            {
                mat.shader = Shader.Find("Particles/Alpha BlendedUI");
            }
            else if (string.Equals(mat.shader.name, "Particles/AdditiveUI(clip)"))
            {
                mat.shader = Shader.Find("Particles/AdditiveUI");
            }
            else
            {
                mat.shader = Shader.Find("Particles/AdditiveUI");
            }
        }
        // With the list set to null, a second dispose and any later Adjust return at once.
        matlist = null;
    }
}
