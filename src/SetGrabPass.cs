/*
 * Copies each rendered camera image unchanged to the destination with Graphics.Blit.
 */
using UnityEngine;

public class SetGrabPass : MonoBehaviour {

	public void OnRenderImage(RenderTexture src, RenderTexture dest) 
	{
		Graphics.Blit (src, dest);
	}
}
