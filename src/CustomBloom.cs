/*
 * Applies a bloom built from a six-level chain of shrinking textures followed by a chain back up
 * to half size. When useTweenCamera is set, a child camera named BloomCamera renders chosen layers
 * over black into a screen-sized texture that feeds the brightness pass. Otherwise the frame
 * itself is the input, and Reset runs every frame to free any such camera and texture. Start
 * disables the component if the material or its shader is missing or unsupported, or if image
 * effects are unavailable. OnRenderImage sets the shader values, runs passes 0 to 3 in a fixed
 * order and releases all eleven temporary textures.
 */
using UnityEngine;

/// <summary>
/// <para> 原神泛光(需要挂在摄像机上) </para>
/// <para> PostEffectsBase 中的内容需要复制一份放到工程中 </para>
/// </summary>
public class CustomBloom : MonoBehaviour
{
    [Header("泛光强度")]
    [Range(0, 20f)]
    public float _Intensity = 1f;
    [Header("亮度阈值")]
    [Range(0, 1f)]
    public float _Threshold = 1f;
    [Header("泛光范围")]
    [Range(0.2f, 3.0f)]
    public float _BlurSize = 1f;

    [Header("泛光颜色")]
    public Color _BlurColor = Color.white;

    [Header("泛光材质")]
    public Material material = null;
    
    [Header("是否使用双摄像机")]
    public bool useTweenCamera = true;

    [Header("泛光摄像机要在哪些层级中取亮度区域\n useTweenCamera未勾选则无效")]
    public int[] cullingLayer = new int[1];

    private Camera _currCamera = null;
    private Camera _currBloomCamera = null;
    private RenderTexture _bloomCameraTargetRenderTexture = null;

    private void Start()
    {
        if (material == null || !SystemInfo.supportsImageEffects || material.shader == null || !material.shader.isSupported)
        {
            enabled = false;
            return;
        }
        _currCamera = GetComponent<Camera>();
        _currBloomCamera = CreateBloomCamera();
    }

    private Camera CreateBloomCamera()
    {
        // Returns null when the child camera is off; OnRenderImage calls this again only while
        // useTweenCamera is set.
        if (!useTweenCamera) return null;

        _currCamera.depthTextureMode = DepthTextureMode.Depth;
        // Placed after the depth mode is set, so the host camera gets a depth texture even when an
        // existing child camera is returned.
        if (_currBloomCamera != null) return _currBloomCamera;

        if (_bloomCameraTargetRenderTexture == null)
        {
            // Allocated once and kept until Reset releases it.
            _bloomCameraTargetRenderTexture = RenderTexture.GetTemporary(Screen.width, Screen.height, 16);
        }

        //泛光摄像机要在哪些层级中取亮度图像
        int cullingMask = 0;
        for (int i = 0; i < cullingLayer.Length; i++)
        {
            cullingMask |= 1 << cullingLayer[i];
        }

        GameObject bloomCameraGameObject = null;
        // An existing child named BloomCamera is taken over as the camera object. It is reparented,
        // deactivated and given a Camera if it has none.
        Transform child = transform.Find("BloomCamera");
        if (child != null)
        {
            bloomCameraGameObject = child.gameObject;
        }
        if (bloomCameraGameObject == null)
        {
            bloomCameraGameObject = new GameObject("BloomCamera");
        }
        bloomCameraGameObject.transform.parent = transform;
        bloomCameraGameObject.transform.position = transform.position;
        //为了避免复制原摄像机时把一些没用的组件也复制了
        bloomCameraGameObject.SetActive(false);

        _currBloomCamera = bloomCameraGameObject.GetComponent<Camera>();
        if (_currBloomCamera == null)
        {
            _currBloomCamera = bloomCameraGameObject.AddComponent<Camera>();
        }
        // CopyFrom overwrites every camera setting, which is why the mask, clear mode, target and
        // depth settings follow it.
        _currBloomCamera.CopyFrom(_currCamera);
        //设置摄像机只渲染某些层
        _currBloomCamera.cullingMask = cullingMask;
        //保证摄像机最后一次输出的颜色一定是黑色
        _currBloomCamera.clearFlags = CameraClearFlags.Color;
        _currBloomCamera.backgroundColor = Color.black;
        //设置摄像机的输出的渲染结果
        _currBloomCamera.targetTexture = _bloomCameraTargetRenderTexture;
        //设置摄像机要打开Deth深度渲染 (一般情况下，当用一个Shader渲染3D物体时，只能得到当前点的颜色值，而渲染结果中每个点也包含一个“深度”值，代表当前点到视平面的距离，此函数就是以图片的格式存贮这个深度值，以便于Shader开发者使用)
        _currBloomCamera.depthTextureMode = DepthTextureMode.Depth;

        return _currBloomCamera;
    }

    private void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (material != null)
        {
            if (useTweenCamera)
            {
                // Rebuilds both the child camera and a new texture after Reset cleared them while
                // useTweenCamera was off.
                if (_currBloomCamera == null) _currBloomCamera = CreateBloomCamera();

                _currBloomCamera.Render();

                // The keyword is switched on every frame to match the chosen input, since the same
                // material serves both paths.
                material.EnableKeyword("_UseTweenCamera");
            }
            else
            {
                // Turning the option off frees the child camera and its texture on the next frame;
                // once both are null this does nothing.
                Reset();
                material.DisableKeyword("_UseTweenCamera");
            }

            /*新建一个储存亮度图像的贴图*/
            RenderTexture _currBloomCameraTargetRenderTexture = useTweenCamera ? _bloomCameraTargetRenderTexture : source;
            // When this is null nothing is drawn here, and the plain copy at the end runs instead.
            if (_currBloomCameraTargetRenderTexture != null)
            {
                //设置输出图片的大小为原图的1/2
                RenderTexture rt_TeaUpSample2 = RenderTexture.GetTemporary(source.width / 2, source.height / 2, 0, source.format);
                // Integer division truncates each size: a 1920x1080 source gives 960x540 at /2 and
                // 30x16 at /64.
                RenderTexture rt_TeaUpSample4 = RenderTexture.GetTemporary(source.width / 4, source.height / 4, 0, source.format);
                RenderTexture rt_TeaUpSample8 = RenderTexture.GetTemporary(source.width / 8, source.height / 8, 0, source.format);
                RenderTexture rt_TeaUpSample16 = RenderTexture.GetTemporary(source.width / 16, source.height / 16, 0, source.format);
                RenderTexture rt_TeaUpSample32 = RenderTexture.GetTemporary(source.width / 32, source.height / 32, 0, source.format);
                RenderTexture rt_TeaUpSample64 = RenderTexture.GetTemporary(source.width / 64, source.height / 64, 0, source.format);

                RenderTexture rt_TeaDownSample32 = RenderTexture.GetTemporary(source.width / 32, source.height / 32, 0, source.format);
                RenderTexture rt_TeaDownSample16 = RenderTexture.GetTemporary(source.width / 16, source.height / 16, 0, source.format);
                RenderTexture rt_TeaDownSample8 = RenderTexture.GetTemporary(source.width / 8, source.height / 8, 0, source.format);
                RenderTexture rt_TeaDownSample4 = RenderTexture.GetTemporary(source.width / 4, source.height / 4, 0, source.format);
                RenderTexture rt_TeaDownSample2 = RenderTexture.GetTemporary(source.width / 2, source.height / 2, 0, source.format);

                // Kept only so the loop at the end can release all eleven textures.
                RenderTexture[] rts = new RenderTexture[11] {   rt_TeaUpSample2, rt_TeaUpSample4, rt_TeaUpSample8, rt_TeaUpSample16, rt_TeaUpSample32, rt_TeaUpSample64,
                                                                rt_TeaDownSample32, rt_TeaDownSample16, rt_TeaDownSample8, rt_TeaDownSample4, rt_TeaDownSample2 };

                //公式会使“泛光强度”变量（_Intensity params中）的0->10的值对应到现实中的0->1的线性变化
                float fBloomFactor = Mathf.Exp(_Intensity / 10.0f * 0.693f) - 1.0f;//0.693 ≈ log2
                // For the slider maximum of 20 the factor is e^1.386 - 1 ≈ 3.
                material.SetFloat("_Intensity", fBloomFactor);
                //将“亮度阈值”传给shader材质
                material.SetFloat("_Threshold", _Threshold);
                material.SetFloat("_BlurSize", _BlurSize);
                material.SetColor("_BlurColor", _BlurColor);
                //由高分辨率的原图得到低分辨率的图片，提取“亮度图像”，亮度存储在rt_TeaUpSample2里
                Graphics.Blit(_currBloomCameraTargetRenderTexture, rt_TeaUpSample2, material, 0);
                //高斯模糊（也称：高斯滤波，模糊的过程就是滤波处理，所以就是高斯模糊也就是高斯滤波）将rt2中的图像低分辨率高斯模糊输出到rt4中。
                Graphics.Blit(rt_TeaUpSample2, rt_TeaUpSample4, material, 1);
                // Each pass-1 blit halves the size again, so rt_TeaUpSample64 ends at one
                // sixty-fourth of the source.
                Graphics.Blit(rt_TeaUpSample4, rt_TeaUpSample8, material, 1);
                Graphics.Blit(rt_TeaUpSample8, rt_TeaUpSample16, material, 1);
                Graphics.Blit(rt_TeaUpSample16, rt_TeaUpSample32, material, 1);
                Graphics.Blit(rt_TeaUpSample32, rt_TeaUpSample64, material, 1);

                // On the way back up, each pass-2 blit reads the smaller result as its main input
                // and the same-sized texture from the downward chain as _BloomTex: 64 with 32 into
                // 32, then 32 with 16 into 16, down to size 2. _BloomTex must therefore be set
                // again before every blit.
                material.SetTexture("_BloomTex", rt_TeaUpSample32);

                Graphics.Blit(rt_TeaUpSample64, rt_TeaDownSample32, material, 2);

                material.SetTexture("_BloomTex", rt_TeaUpSample16);

                Graphics.Blit(rt_TeaDownSample32, rt_TeaDownSample16, material, 2);

                material.SetTexture("_BloomTex", rt_TeaUpSample8);

                Graphics.Blit(rt_TeaDownSample16, rt_TeaDownSample8, material, 2);

                material.SetTexture("_BloomTex", rt_TeaUpSample4);

                Graphics.Blit(rt_TeaDownSample8, rt_TeaDownSample4, material, 2);

                material.SetTexture("_BloomTex", rt_TeaUpSample2);

                Graphics.Blit(rt_TeaDownSample4, rt_TeaDownSample2, material, 2);

                // Pass 3 reads the untouched source together with the half-size result bound as
                // _BloomTex.
                material.SetTexture("_BloomTex", rt_TeaDownSample2);

                Graphics.Blit(source, destination, material, 3);

                for (int i = 0; i < rts.Length; i++)
                {
                    RenderTexture.ReleaseTemporary(rts[i]);
                }
                // Returning here skips the plain copy used for the no-material and no-input cases.
                return;
            }
        }
        Graphics.Blit(source, destination);
    }

    /// <summary>
    /// Shared teardown for OnRenderImage, OnApplicationQuit and OnDestroy; each release is
    /// null-checked and its field cleared, so repeat calls find nothing to free.
    /// </summary>
    private void Reset()
    {
        //释放动态创建的RenderTexture
        if (_bloomCameraTargetRenderTexture != null)
        {
            RenderTexture.ReleaseTemporary(_bloomCameraTargetRenderTexture);
            _bloomCameraTargetRenderTexture = null;
        }

        if (_currBloomCamera != null)
        {
            // The child object is removed at once rather than at the end of the frame.
            DestroyImmediate(_currBloomCamera.gameObject);
            _currBloomCamera = null;
        }
    }

    private void OnApplicationQuit()
    {
        Reset();
    }

    private void OnDestroy()
    {
        Reset();
    }
}
