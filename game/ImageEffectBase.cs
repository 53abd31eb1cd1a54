using UnityEngine;

[AddComponentMenu("")]
[RequireComponent(typeof(Camera))]
public class ImageEffectBase : MonoBehaviour
{
    public Shader shader;
    private Material effectMaterial;
    // Called before the first frame update.
    protected void Start()
    {
        // Disable if we don't support image effects.
        if ( !SystemInfo.supportsImageEffects )
        {
            enabled = false;
            return;
        }
        // Disable if the shader is not supported.
        if ( shader == null || !shader.isSupported )
        {
            enabled = false;
        }
    }
    protected Material material
    {
        // Creates a shader instance if it doesn't exist yet.
        get
        {
            if ( effectMaterial == null )
            {
                effectMaterial = new Material(shader);
                // Kept out of the hierarchy and scene saves, so it is released by hand in
                // OnDisable.
                effectMaterial.hideFlags = HideFlags.HideAndDontSave;
            }
            return effectMaterial;
        }
    }
    // Called when the component is disabled.
    protected void OnDisable()
    {
        if ( effectMaterial )
        {
            DestroyImmediate(effectMaterial);
        }
    }
}
