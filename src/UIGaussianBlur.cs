/*
 * Takes one snapshot of what the UI camera renders, blurs it, and shows the result on this
 * object's UITexture as a still image. Awake gets the texture and shader. OnEnable finds the
 * camera and allocates a quarter-screen target. Generate renders the camera into a full-screen
 * temporary texture and passes it to OnRenderImage, which blurs it into that target. Execute
 * rebuilds the image on demand, and OnDestroy releases the target and the material.
 */
using System;
using Core.Utilities;

/// <summary>
/// Simple blur effect for images (Image Effects)
/// </summary>
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class UIGaussianBlur : UISelfComponent
{
    [Range(0, 4)]
    public int iterations = 3;

    /// <summary>
    /// Added to _BlurSize on each round: with 0.6, the three default rounds use 1.0, 1.6 and 2.2.
    /// </summary>
    [Range(0.2f, 3.0f)]
    public float blurSpread = 0.6f;

    /// <summary>
    /// Divides the capture size for the working buffers: a 1920x1080 capture is blurred at 960x540
    /// with the default 2.
    /// </summary>
    [Range(1, 8)]
    public int downSample = 2;

    /// <summary>
    /// 默认调节shader 
    /// </summary>
    public Shader gaussianBlurShader;

    /// <summary>
    /// The material.
    /// </summary>
    private Material gaussianBlurMaterial;


    /// <summary>
    /// The m_ ui texture.
    /// </summary>
    private UITexture _uiTexture;

    /// <summary>
    /// The m_ render texture.
    /// </summary>
    private RenderTexture _renderTexture;

    /// <summary>
    /// The m_ ui camera.
    /// </summary>
    private Camera _uiCamera;

    #region Properties

    protected Material material
    {
        get
        {
            if (gaussianBlurMaterial == null)
            {
                gaussianBlurMaterial = new Material(gaussianBlurShader);
                // DontSave keeps the runtime material out of the scene, so OnDestroy has to
                // destroy it explicitly.
                gaussianBlurMaterial.hideFlags = HideFlags.DontSave;
            }
            return gaussianBlurMaterial;
        }
    }
    #endregion

    #region Functions

    private void Awake()
    {
        _uiTexture = GetComponent<UITexture>();
        _uiTexture.depth = -2; 
        gaussianBlurShader = Resourcer.GetShader("Custom/Gaussian Blur");
    }

    private void OnEnable()
    {
        _uiCamera = GameObject.Find("UIRootPrefab/Camera").GetComponent<Camera>();
        //采样缩小，提升性能
        int width = (int)(NGUITools.screenSize.x / 4);
        int height = (int)(NGUITools.screenSize.y / 4);
        // Re-enabling releases the previous target before taking a new one, so only one target is
        // held at a time.
        if (_renderTexture)
        {
            RenderTexture.ReleaseTemporary(_renderTexture);
        }
        _renderTexture = RenderTexture.GetTemporary(width, height, 0, RenderTextureFormat.Default);
        
        // 设置UITexture 横纵拉伸一点用于模糊效果比较
        Vector2 resolution = UIUtil.GetResolution();
        _uiTexture.width = Mathf.CeilToInt(resolution.x + 20);
        _uiTexture.height = Mathf.CeilToInt(resolution.y + 10);
        _uiTexture.mainTexture = Generate();
    }

    private RenderTexture Generate()
    {
        var width = (int)NGUITools.screenSize.x;
        var height = (int)NGUITools.screenSize.y;
        var source = RenderTexture.GetTemporary(width, height, 0, RenderTextureFormat.Default);
        // The camera draws into the temporary texture for this one Render call and is then reset
        // to null so it renders normally again.
        _uiCamera.targetTexture = source;
        _uiCamera.Render();
        _uiCamera.targetTexture = null;

        OnRenderImage(source, _renderTexture);
        RenderTexture.ReleaseTemporary(source);
        return _renderTexture;
    }

    private void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        if (material != null)
        {
            // The working size comes from the full-size source, not from the destination; the last
            // Blit scales the result down to the quarter-screen target.
            int rtW = src.width / downSample;
            int rtH = src.height / downSample;

            var buffer0 = RenderTexture.GetTemporary(rtW, rtH, 0);
            buffer0.filterMode = FilterMode.Bilinear;
            Graphics.Blit(src, buffer0);

            RenderTexture buffer1;
            for (int i = 0; i < iterations; i++)
            {
                material.SetFloat("_BlurSize", 1.0f + i * blurSpread);

                buffer1 = RenderTexture.GetTemporary(rtW, rtH, 0);
                // Pass 0 and then pass 1. After each pass the old buffer is released and the new
                // one becomes buffer0, so only one temporary buffer is held between passes.
                Graphics.Blit(buffer0, buffer1, material, 0);
                RenderTexture.ReleaseTemporary(buffer0);
                buffer0 = buffer1;

                buffer1 = RenderTexture.GetTemporary(rtW, rtH, 0);
                Graphics.Blit(buffer0, buffer1, material, 1);
                RenderTexture.ReleaseTemporary(buffer0);
                buffer0 = buffer1;
            }
            Graphics.Blit(buffer0, dest);
            RenderTexture.ReleaseTemporary(buffer0);
        }
        else
        {
            // Without a material the capture is only scaled into the target, with no blur.
            Graphics.Blit(src, dest);
        }
    }

    private void OnDestroy()
    {
        if (_renderTexture)
        {
            RenderTexture.ReleaseTemporary(_renderTexture);
        }
        if (gaussianBlurMaterial != null)
        {
            Destroy(gaussianBlurMaterial);
            gaussianBlurMaterial = null;
        }
    }

    [ContextMenu("Execute")]
    public void Execute()
    {
        // Reuses the existing target, so it depends on OnEnable having already found the camera
        // and allocated _renderTexture.
        var uiTexture = this.GetComponent<UITexture>();
        uiTexture.mainTexture = Generate();
    }
    #endregion

}
