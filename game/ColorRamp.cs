/*
 * Fades a ramp-texture shader effect over the camera image and then removes itself. The effect
 * follows a timeline of absolute times compared against Time.time: it fades in from rampTimer to
 * easeIn, holds until easeMiddle, and fades out until easeOut. Each frame OnRenderImage sets
 * _RampColor and _RampScale on the material from ImageEffectBase and blits through it. Once
 * easeOut has passed, LateUpdate decrements the effect counter on CameraEffect and destroys this
 * component.
 */
using UnityEngine;
public class ColorRamp : ImageEffectBase
{
    public Texture rampTex;
    public Texture rampMask;
    public float rampTimer;
    public float easeIn;
    public float easeMiddle;
    public float easeOut;
    public float rampScale = 1.0f;
    void LateUpdate()
    {
        if (Time.time > easeOut)
        {
            CameraEffect cameraEffect = (CameraEffect)GetComponent(typeof(CameraEffect));
            // Requires a CameraEffect on the same GameObject, otherwise this line throws.
            cameraEffect.curCameraEffect--;
            Destroy(this);
        }
    }


    // Called by the camera to apply the image effect
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (rampTex)
        {
            material.SetTexture("_RampTex", rampTex);
        }
        if (rampMask)
        {
            material.SetTexture("_RampMask", rampMask);
        }

        if (easeIn > Time.time)
        {
            // Fade-in, for example rampTimer 10, easeIn 12, time 11 gives 0.5.
            material.SetFloat("_RampColor", Mathf.Lerp(0f, 1f, (Time.time - rampTimer) / (easeIn - rampTimer)));
        }

        else if (easeMiddle > Time.time)
        {
            material.SetFloat("_RampColor", 1f);
        }

        else if (easeOut > Time.time)
        {
            material.SetFloat("_RampColor", Mathf.Lerp(1f, 0f, (Time.time - easeMiddle) / (easeOut - easeMiddle)));
        }

        else if (Time.time > easeOut)
        {
            material.SetFloat("_RampColor", 0f);
        }

        if (rampScale > 0f)
        {
            // Shrinks from 1 toward 1/(rampScale+1) across the whole effect, for example rampScale
            // 1 ends at 0.5; Lerp clamps the fraction to 0..1.
            material.SetFloat("_RampScale", Mathf.Lerp(1f, 1f / (rampScale + 1f), (Time.time - rampTimer) / (easeOut - rampTimer)));
        }
        else if (rampScale < 0f)
        {
            // Negative scale runs the other way, for example -1 starts at 0.5 and rises to 1.
            material.SetFloat("_RampScale", Mathf.Lerp(1f / ((-1f * rampScale) + 1f), 1f, (Time.time - rampTimer) / (easeOut - rampTimer)));
        }
        else
        {
            material.SetFloat("_RampScale", 1f);
        }
        Graphics.Blit(source, destination, material);
    }
}
