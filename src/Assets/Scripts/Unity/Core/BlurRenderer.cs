/*
 * Gives the blur camera a new screen-sized linear ARGB32 render texture at startup, releasing any
 * texture it already had, and binds that texture as the blur material's main texture so the
 * material samples what the camera draws.
 */
using UnityEngine;

public class BlurRenderer : MonoBehaviour
{
    public Camera blurCamera;
    public Material blurMaterial;

    void Start()
    {
        if (blurCamera.targetTexture != null)
        {
            blurCamera.targetTexture.Release();
        }

        // Sized once from the screen at Start; nothing here resizes it later.
        blurCamera.targetTexture = new RenderTexture(Screen.width, Screen.height, 24, RenderTextureFormat.ARGB32, RenderTextureReadWrite.Linear);
        blurMaterial.SetTexture("_MainTex", blurCamera.targetTexture);
    }
}
