/*
 * Passes each frame through a shader fetched by name, feeding it two thresholds converted from
 * double to float, in edit mode as well; until Start has built the material, frames are copied
 * unchanged.
 */
using UnityEngine;
using Core.Utilities;

[ExecuteInEditMode]
public class GrayFlashEffect : MonoBehaviour
{
    public double drakThresh;
    public double lightThresh = 1;

    Shader _shader; 
    Material _material;

    private void Start()
    {
        _shader = Resourcer.GetShader("ImageEffect/GrayFlashShader");
        _material = new Material(_shader);
    }

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (_material)
        {
            _material.SetFloat("_DrakThresh", (float)drakThresh);
            _material.SetFloat("_LightThresh", (float)lightThresh);
            Graphics.Blit(source, destination, _material, 0);
        }
        else
        {
            Graphics.Blit(source, destination);
        }
    }
}
