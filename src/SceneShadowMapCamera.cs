/*
 * Runs a light-aligned orthographic camera that follows `followTarget` and renders the culled
 * layers into a colour texture through a replacement shader. The light matrix, texture and
 * strength are published as global shader values, together with a global keyword. Every frame,
 * Update moves and turns the camera; then, depending on `shadowOn`, it either keeps the texture
 * and globals current or releases the texture and clears the globals. Because the values are
 * global, they reach every material that reads them, not just chosen renderers.
 */
using UnityEngine;
using Core.Utilities;

/// <summary>
/// 在平行光投射的方向上增加一个假想的正交摄像机来进行投射，类似一个假太阳
/// 场景自阴影效果
/// </summary>
[RequireComponent(typeof(Camera))]
public class SceneShadowMapCamera : MonoBehaviour
{
    #region 摄像机设置

    /// <summary>
    /// 正交相机大小
    /// </summary>
    [Header("摄像机设置")]
    public int orthographicSize = 8;

    /// <summary>
    /// 裁剪遮罩
    /// </summary>
    public LayerMask cullingMask = 1 << 14;

    #endregion

    #region 阴影设置

    /// <summary>
    /// 偏移位置
    /// </summary>
    private static readonly Vector3 OffsetPos = Vector3.back * 20f;

    [Header("阴影设置")]
    /// <summary>
    /// 阴影贴图宽度
    /// </summary>
    public int textureWidth = 512;
    /// <summary>
    /// 阴影贴图高度
    /// </summary>
    public int textureHeight = 512;
    /// <summary>
    /// 阴影强度
    /// </summary>
    [Range(0f, 1f)]
    public float shadowStrength = 0.85f;

    #endregion

    #region 内部方法和私有变量

    #region 着色器属性

    private static readonly int LightViewProjectionShaderName = Shader.PropertyToID("_LightViewProjection");
	private static readonly int ShadowTextureShaderName = Shader.PropertyToID("_ShadowTexture");
	private static readonly int ShadowStrengthShaderName = Shader.PropertyToID("_ShadowStrength");

    #endregion

    /// <summary>
    /// 阴影是否打开
    /// </summary>
    public bool shadowOn;
    /// <summary>
    /// 主灯光（平行光）
    /// </summary>
    public GameObject mainLight;
    /// <summary>
    /// 跟随目标
    /// </summary>
    public GameObject followTarget;

    /// <summary>
    /// 正交摄像机大小
    /// </summary>
    private int _orthographicSize;
    /// <summary>
    /// 裁剪遮罩
    /// </summary>
    private LayerMask _cullingMask;
    /// <summary>
    /// 纹理贴图宽度
    /// </summary>
    private int _textureWidth;
    /// <summary>
    /// 纹理贴图高度
    /// </summary>
    private int _textureHeight;

    /// <summary>
    /// 渲染摄像机
    /// </summary>
    private Camera _renderCamera;
    /// <summary>
    /// 渲染纹理
    /// </summary>
    private RenderTexture _renderTexture;
    /// <summary>
    /// 替换着色器
    /// </summary>
    private Shader _replaceShader;

	/// <summary>
	/// 最小贴图尺寸
	/// </summary>
	private const int MinTextureSize = 32;

    #endregion

    private void Awake()
    {
        //按标签搜索主灯光
        if (mainLight == null)
        {
            mainLight = GameObject.FindWithTag("MainLight");
        }
        // Awake replaces any culling mask set in the Inspector with the "Hero" layer.
        cullingMask = LayerMask.GetMask("Hero");
        //寻找名为Custom/ShadowMapCamera的Shader作为相机的替换Shader
        _replaceShader = Resourcer.GetShader("Custom/ShadowMapCamera");
        _renderCamera = GetComponent<Camera>();
        _renderCamera.orthographic = true;
        //给renderCamera设置一个替换渲染Shader，effectReceiver允许渲染到阴影贴图。Replacement shader可以基于render type替换不同的渲染。
        _renderCamera.SetReplacementShader(_replaceShader, "SceneShadow");
        //设置当前相机不可用
        _renderCamera.enabled = false;
        //更新相机设置
        UpdateCameraSettings();
    }

    /// <summary>
    /// 激活
    /// </summary>
    private void OnEnable()
    {
        ClearRenderTexture();
        UpdateRenderTexture();
        // Publishes the globals straight away on enable, even before `shadowOn` is checked. The
        // next Update clears them if shadows are off.
        UpdateGlobalProperties();
    }

    private void Update()
    {
        UpdateCameraSettings();
        UpdatePosAndRot();
        if (shadowOn)
        {
            UpdateRenderTexture();
            UpdateGlobalProperties();
        }
        else
        {
            // While shadows are off, this release and clear runs on every frame, not just when the
            // state changes.
            ClearRenderTexture();
            ClearGlobalProperties();
        }
    }

    /// <summary>
    /// 更新渲染贴图
    /// </summary>
    private void UpdateRenderTexture()
    {
        if (_renderTexture == null)
        {
            //获取一个临时RenderTexture，它具有给定的宽度、高度、深度缓冲区位数和格式。　　
            //Default格式：帧缓冲区的默认格式
            //Linear 在GPU上对纹理进行采样时，采样器不应用伽马校正。所以 GPU 将所有东西都视为线性空间
            _renderTexture = RenderTexture.GetTemporary(textureWidth, textureHeight, 0, RenderTextureFormat.Default, RenderTextureReadWrite.Linear);
            _renderCamera.targetTexture = _renderTexture;//目标纹理
        }
        else if (_textureWidth != textureWidth || _textureHeight != textureHeight)
        {
            //因为shadow map的资源消耗很大，所以尽量不要用256x256左右的分辨率，否则影子很容易有锯齿。
            //取最大值
            textureWidth = Mathf.Max(textureWidth, MinTextureSize);
            textureHeight = Mathf.Max(textureHeight, MinTextureSize);
            _textureWidth = textureWidth;
            _textureHeight = textureHeight;
            ClearRenderTexture();
        }
    }

    /// <summary>
    /// 更新相机设置
    /// </summary>
    private void UpdateCameraSettings()
    {
        if (_renderCamera == null)
        {
            return;
        }
        _renderCamera.enabled = shadowOn;
        // The cached copies mean the camera is only written to when an Inspector value has
        // actually changed.
        if (_orthographicSize != orthographicSize)
        {
            _orthographicSize = orthographicSize;
            _renderCamera.orthographicSize = _orthographicSize;
        }
        if (_cullingMask != cullingMask)
        {
            _cullingMask = cullingMask;
            _renderCamera.cullingMask = _cullingMask;
        }
    }

    /// <summary>
    /// 更新全局属性
    /// </summary>
    private void UpdateGlobalProperties()
    {
        if (_renderCamera == null)
        {
            ClearGlobalProperties();
            return;
        }
        // The GPU-convention projection times the view matrix takes world positions into the light
        // camera's clip space for the shadow lookup.
        Matrix4x4 lightViewPro = GL.GetGPUProjectionMatrix(_renderCamera.projectionMatrix, false) * _renderCamera.worldToCameraMatrix;
        Shader.SetGlobalMatrix(LightViewProjectionShaderName, lightViewPro);
        Shader.SetGlobalTexture(ShadowTextureShaderName, _renderTexture);//阴影贴图
        Shader.SetGlobalFloat(ShadowStrengthShaderName, shadowStrength);
        //启用场景阴影贴图关键字
        Shader.EnableKeyword("USE_SCENE_SHADOW_MAP");
    }

    /// <summary>
    /// 更新位置和旋转
    /// </summary>
    private void UpdatePosAndRot()
    {
        if (followTarget != null)
        {
            //场景相机跟随角色更新位置
            transform.position = followTarget.transform.position;
            // Translate works in the camera's own space by default, so the 20-unit backward offset
            // follows the rotation the transform has at this point, before the light's rotation is
            // copied below.
            transform.Translate(OffsetPos);
        }

        if (mainLight != null)
        {
            //场景相机的角度和平行光一致
            transform.rotation = mainLight.transform.rotation;
        }
    }

    /// <summary>
    /// 清理全局属性
    /// </summary>
    private void ClearGlobalProperties()
    {
        // Resets the globals to identity, a null texture and zero strength, and disables the
        // global keyword, for every shader that reads them.
        Shader.SetGlobalMatrix(LightViewProjectionShaderName, Matrix4x4.identity);
        Shader.SetGlobalTexture(ShadowTextureShaderName, null);//阴影贴图为空
        Shader.SetGlobalFloat(ShadowStrengthShaderName, 0);
        Shader.DisableKeyword("USE_SCENE_SHADOW_MAP");
    }

    /// <summary>
    /// 清理渲染贴图
    /// </summary>
    private void ClearRenderTexture()
    {
        if (_renderTexture != null)
        {
            _renderCamera.targetTexture = null;
            RenderTexture.ReleaseTemporary(_renderTexture);
            _renderTexture = null;
        }
    }

    /// <summary>
    /// 停用
    /// </summary>
    private void OnDisable()
    {
        ClearGlobalProperties();
        ClearRenderTexture();
    }

    /// <summary>
    /// 销毁
    /// </summary>
    private void OnDestroy()
    {
        // Destruction does the same cleanup as OnDisable.
        ClearGlobalProperties();
        ClearRenderTexture();
    }
}
