using UnityEngine;

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Grayscale")]

public class GrayscaleEffect : ImageEffectBase
{
    public Texture textureRamp;
	public float rampOffset;
	
    // Called by the camera to apply the image effect
    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        // Passed every frame even when null, unlike ColorRamp's guarded textures.
        material.SetTexture("_RampTex", textureRamp);
        material.SetFloat("_RampOffset", rampOffset);
        Graphics.Blit(source, destination, material);
    }
}
