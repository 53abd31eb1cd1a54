/*
 * Applies a feedback motion blur that eases in, holds and eases out, then removes itself, using
 * the same absolute-time timeline and CameraEffect counter as ColorRamp. Each frame the shader
 * receives accumulationTexture as _BlurTex while rendering into that same texture. The texture
 * therefore keeps the previous frame's blurred result, and old frames keep blending into new ones.
 * The result is then copied to the destination.
 */
using UnityEngine;
public class MotionBlur : ImageEffectBase
{
    public float blur = 1.0f;
    public float blurScale = 1.0f;
    public Vector4 blurCenter = new Vector4(.5f, .5f, 0f, 0f);
    public float colorBleed;
    public Texture2D mask;
    public float blurTimer;
    public float easeIn;
    public float easeMiddle;
    public float easeOut;
    /// <summary>
    /// Carries the blurred output from one frame into the next, owned by this component.
    /// </summary>
    private RenderTexture accumulationTexture;
    // Called when the component is disabled.
    protected new void OnDisable()
    {
        base.OnDisable();
        // The base class frees only the material, so the accumulation texture is released here.
        DestroyImmediate(accumulationTexture);
    }
    void LateUpdate()
    {
        if (Time.time > easeOut)
        {
            CameraEffect cameraEffect = (CameraEffect)GetComponent(typeof(CameraEffect));
            cameraEffect.curCameraEffect--;
            DestroyImmediate(accumulationTexture);
            Destroy(this);
        }
    }
    // Called by camera, applies the image effect.
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Clamped ranges bound the shader values, for example blur 9 peaks _Blur at 0.95 and blur
        // 1 at 0.55.
        blur = Mathf.Clamp(blur, 1f, 9f);
        blurScale = Mathf.Clamp(blurScale, -9f, 9f);
        colorBleed = Mathf.Clamp(colorBleed, 0f, 9f);
        // Allocate a render texture.
        if (accumulationTexture == null || accumulationTexture.width != source.width || accumulationTexture.height != source.height)
        {
            DestroyImmediate(accumulationTexture);
            accumulationTexture = new RenderTexture(source.width, source.height, 0);
            accumulationTexture.hideFlags = HideFlags.HideAndDontSave;
            // Seeding with the current frame stops a new or resized buffer from blending in stale
            // content.
            Graphics.Blit(source, accumulationTexture);
        }
        // Update the amount of blur.
        material.SetTexture("_BlurTex", accumulationTexture);
        if (mask)
        {
            material.SetTexture("_MaskTex", mask);

        }
        if (easeIn > Time.time)
        {
            material.SetFloat("_Blur", Mathf.Lerp(0f, blur / 20f + 0.5f, (Time.time - blurTimer) / (easeIn - blurTimer)));
        }
        else if (easeMiddle > Time.time)
        {
            material.SetFloat("_Blur", blur / 20f + 0.5f);
        }
        else if (easeOut > Time.time)
        {
            material.SetFloat("_Blur", Mathf.Lerp(blur / 20f + 0.5f, 0f, (Time.time - easeMiddle) / (easeOut - easeMiddle)));
        }
        else if (Time.time > easeOut)
        {
            material.SetFloat("_Blur", 0f);
        }

        // Maps blurScale to a value near 1, for example 9 gives 0.91 and -9 gives 1.09.
        material.SetFloat("_BlurScale", 1f - blurScale / 100f);
        material.SetVector("_BlurCenter", blurCenter);
        // Clamped bleed of 9 becomes 0.18.
        material.SetFloat("_ColorBleed", colorBleed / 50f);

        // Render the image using the motion blur shader
        Graphics.Blit(source, accumulationTexture, material);
        // The accumulation texture is kept for the next frame's blend and only copied out here.
        Graphics.Blit(accumulationTexture, destination);
    }
}
