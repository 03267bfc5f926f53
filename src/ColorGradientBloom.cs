/*
 * Renders a bloom whose bright areas come from a hidden child camera, which draws the chosen
 * layers over black into a screen-sized texture; two colours, a gradient position and a flow speed
 * go to the shader each frame. The inherited Start checks image-effect support and then calls
 * OnStart. OnStart allocates the texture and records the host camera before building the child,
 * because the child copies the host and targets that texture. Each frame renders the child,
 * extracts and blurs a downsampled brightness image, and composites it over the source. OnDestroy
 * frees the texture, the child and the material.
 */
using UnityEngine;
using Core.Utilities;

/// <summary>
/// <para> 带有渐变色的泛光效果(需要挂在摄像机上) </para>
/// <para> PostEffectsBase 中的内容需要复制一份放到工程中 </para>
/// </summary>
public class ColorGradientBloom : PostEffectsBase
{
    /// <summary>
    /// These are layer indices, not a bitmask: CreateBloomCamera ORs 1 &lt;&lt; each entry, so the
    /// default single 0 entry gives mask 1.
    /// </summary>
    [Header("泛光摄像机要在哪些层级中取亮度区域")]
    [SerializeField]
    private int[] CullingLayer = new int[1];

    [Header("泛光效果的着色器")]
    [SerializeField]
    private Shader bloomShader = null;

    //释放使用该脚本的物体请手动调用OnDestroy方法
    private Material bloomMaterial = null;
    /// <summary>
    /// Every read calls CheckShaderAndCreateMaterial, which returns the cached material while its
    /// shader still matches and builds a new one otherwise; with no shader it yields null, and
    /// OnRenderImage then falls back to a plain copy.
    /// </summary>
    public Material material
    {
        get
        {
            bloomMaterial = CheckShaderAndCreateMaterial(bloomShader, bloomMaterial);
            return bloomMaterial;
        }
    }

    [Header("泛光颜色")]
    [SerializeField]
    private Color bloomColor = Color.white;
    [SerializeField]
    private Color bloomColor2 = Color.blue;

    [Header("高斯模糊的迭代次数,次数越多越模糊，但性能越低")]
    [SerializeField]
    [Range(0, 10)]
    private int iterations = 3;

    [Header("高斯模糊范围(采样的距离的倍数)")]
    [SerializeField]
    [Range(0.2f, 3.0f)]
    private float blurSpread = 1f;

    [Header("高斯模糊强度")]
    [SerializeField]
    [Range(1.0f, 2.0f)]
    private float blurStrength = 1f;

    [Header("缩放系数(降采样，创建的RenderTexture的宽高为屏幕大小的多少分之一)")]
    [SerializeField]
    [Range(1, 8)]
    private int downSample = 2;

    [Header("泛光强度， 默认为0.01")]
    [SerializeField]
    [Range(0, 10)]
    private float strength = 0.01f;

    [Header("泛光规则，只有材质上的bloomFactor小于等于该值，泛光才会生效")]
    [SerializeField]
    [Range(0, 1)]
    private float bloomFactor = 1f;

    [Header("颜色渐变的位置")]
    [SerializeField]
    [Range(0f, 1f)]
    private float colorPos = 0f;

    [Header("颜色渐变速度")]
    [SerializeField]
    private float flowSpeed;

    private RenderTexture bloomCameraTargetRenderTexture = null;
    private Camera currBloomCamera = null;
    private Camera currCamera = null;


    protected override void OnStart()
    {
        base.OnStart();
        if (bloomCameraTargetRenderTexture == null)
        {
            // Allocated before CreateBloomCamera runs because the child camera is pointed at this
            // texture; its size is taken from the screen once, at start.
            bloomCameraTargetRenderTexture = RenderTexture.GetTemporary(Screen.width, Screen.height, 16);
        }
        currCamera = GetComponent<Camera>();
        currCamera.depthTextureMode = DepthTextureMode.Depth;
        currBloomCamera = CreateBloomCamera();

        bloomShader = Resourcer.GetShader("Custom/ColorGradientBloom");
    }

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (material != null && bloomCameraTargetRenderTexture != null && currBloomCamera != null)
        {
            // The child object is inactive, so it draws only when called here, filling the
            // brightness texture with the selected layers over black.
            currBloomCamera.Render();

            material.SetFloat("_Strength", strength);
            material.SetFloat("_BloomFactor", bloomFactor);
            material.SetColor("_BloomColor", bloomColor);
            material.SetColor("_BloomColor2", bloomColor2);
            material.SetFloat("_ColorPos", colorPos);
            material.SetFloat("_FlowSpeed", flowSpeed);

            // Integer division: a 1920x1080 source with downSample 2 gives 960x540 work textures.
            int width = source.width / downSample;
            int height = source.height / downSample;
            RenderTexture renderTexture = RenderTexture.GetTemporary(width, height, 0);
            renderTexture.filterMode = FilterMode.Bilinear;
            Graphics.Blit(bloomCameraTargetRenderTexture, renderTexture, material, 0);

            // Each round runs passes 1 and 2, releasing the previous texture after each blit, so
            // only one work texture is held between rounds. _BlurSize is 1 + blurSpread, which is
            // 2 for the default spread of 1. With iterations 0 the pass-0 result goes straight to
            // compositing.
            for (int i = 0; i < iterations; i++)
            {
                //设置将高斯模糊的值传给 shader
                material.SetFloat("_BlurSize", 1.0f + blurSpread);
                material.SetFloat("_BlurStrength", blurStrength);

                RenderTexture temp = RenderTexture.GetTemporary(width, height, 0);
                //对亮度图进行高斯模糊
                Graphics.Blit(renderTexture, temp, material, 1);

                RenderTexture.ReleaseTemporary(renderTexture);
                renderTexture = temp;

                temp = RenderTexture.GetTemporary(width, height, 0);
                Graphics.Blit(renderTexture, temp, material, 2);

                RenderTexture.ReleaseTemporary(renderTexture);
                renderTexture = temp;
            }
            //将模糊好的亮度图传个材质
            material.SetTexture("_Bloom", renderTexture);
            // Pass 3 combines the source with the blurred texture bound as _Bloom; the work
            // texture is released only after this blit.
            Graphics.Blit(source, destination, material, 3);

            RenderTexture.ReleaseTemporary(renderTexture);
        }
        else
        {
            // Without a material, brightness texture or child camera, the frame is copied through
            // unchanged.
            Graphics.Blit(source, destination);
        }
    }

    //创建摄像机只创建一次
    private Camera CreateBloomCamera()
    {
        // Returns the existing camera, so repeated calls never add a second child.
        if (currBloomCamera != null) return currBloomCamera;

        //泛光摄像机要在哪些层级中取亮度图像
        int cullingMask = 0;
        for (int i = 0; i < CullingLayer.Length; i++)
        {
            // For layers 8 and 9 this gives 256 | 512 = 768; an empty array leaves 0, and the
            // child then renders only its black clear colour.
            cullingMask |= 1 << CullingLayer[i];
        }

        GameObject bloomCameraGameObject = new GameObject();
        bloomCameraGameObject.transform.parent = this.transform;
        bloomCameraGameObject.transform.position = this.transform.position;
        //为了避免复制原摄像机时把一些没用的组件也复制了
        bloomCameraGameObject.SetActive(false);
        // CopyFrom takes every setting of the host camera, so the mask, clear mode, background and
        // target set below must come after it to take effect.
        currBloomCamera = bloomCameraGameObject.AddComponent<Camera>();
        currBloomCamera.CopyFrom(currCamera);
        currBloomCamera.cullingMask = cullingMask;
        currBloomCamera.clearFlags = CameraClearFlags.Color;
        currBloomCamera.backgroundColor = Color.black;
        currBloomCamera.targetTexture = bloomCameraTargetRenderTexture;
        currBloomCamera.depthTextureMode = DepthTextureMode.Depth;
        return currBloomCamera;
    }

    //使用完后释放动态创建的RenderTexture
    private void OnDestroy()
    {
        if (bloomCameraTargetRenderTexture != null)
        {
            RenderTexture.ReleaseTemporary(bloomCameraTargetRenderTexture);
            bloomCameraTargetRenderTexture = null;
        }

        if (currBloomCamera != null)
        {
            DestroyImmediate(currBloomCamera.gameObject);
            currBloomCamera = null;
        }

        currCamera = null;
        bloomShader = null;
        CullingLayer = null;
        if (bloomMaterial != null)
        {
            Destroy(bloomMaterial);
        }
        bloomMaterial = null;
    }

}
