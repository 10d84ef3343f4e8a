/*
 * On WebGL players only, scales the volume profile's blur size once at start; for example, 3
 * becomes 6 with the default factor of 2.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

public class SetBlurValue : MonoBehaviour
{
    public PostProcessVolume volume;
    public float blurSizeWebGlAdjustment = 2f;

    void Start()
    {
        if (Application.platform == RuntimePlatform.WebGLPlayer)
        {
            Blur blur = null;
            volume.profile.TryGetSettings(out blur);
            blur.BlurSize.value = blur.BlurSize.value * blurSizeWebGlAdjustment;
        }
    }

    void Update()
    {
        
    }
}
