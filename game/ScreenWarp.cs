using UnityEngine;
/// <summary>
/// Screen distortion with the same fade timing as ColorRamp: the warp strength eases in from
/// warpTimer to easeIn, holds until easeMiddle, eases out by easeOut, then the effect removes
/// itself. All four are absolute Time.time values. Added by CameraEffect.AddScreenWarp.
/// </summary>
public class ScreenWarp : ImageEffectBase
{
    public float warp;
    public Texture2D mask;
    public float maskScale = 1.0f;
    public float warpTimer;
    public float easeIn;
    public float easeMiddle;
    public float easeOut;
    void LateUpdate()
    {
        if (Time.time > easeOut)
        {
            CameraEffect cameraEffect = (CameraEffect)GetComponent(typeof(CameraEffect));
            cameraEffect.curCameraEffect--;
            Destroy(this);
        }
    }

    // Called by the camera to apply the image effect
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (mask)
        {
            material.SetTexture("_MaskTex", mask);
        }

        if (easeIn > Time.time)
        {
            material.SetFloat("_Warp", Mathf.Lerp(0f, warp, (Time.time - warpTimer) / (easeIn - warpTimer)));
        }
        else if (easeMiddle > Time.time)
        {
            material.SetFloat("_Warp", warp);
        }
        else if (easeOut > Time.time)
        {
            material.SetFloat("_Warp", Mathf.Lerp(warp, 0f, (Time.time - easeMiddle) / (easeOut - easeMiddle)));
        }
        else if (Time.time > easeOut)
        {
            material.SetFloat("_Warp", 0f);
        }

        material.SetFloat("_MaskScale", maskScale);
        Graphics.Blit(source, destination, material);
    }
}
