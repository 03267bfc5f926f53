/*
 * Draws a self-shadow for a character. An orthographic camera, turned to match the main light,
 * renders the character's tagged renderers into a depth texture, and the result is fed back into
 * those same materials. CollectRenderer must run after `followTarget` is set: it fills the
 * renderer list, keeping only renderers on culling-mask layers whose materials carry a
 * "RoleShadow" tag. CalculateBounds and UpdateCameraByBounds then fit the camera's clip range,
 * size and aspect around the combined bounds of those renderers. While `shadowOn` is true, Update
 * refits the camera each frame and writes the light matrix, shadow texture, strength and keyword
 * into every collected material. Turning it off, disabling, or Dispose resets those materials and
 * releases the temporary texture.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Core.Utilities;

/// <summary>
/// 人物自阴影效果
/// </summary>
[RequireComponent(typeof(Camera))]
public class RoleSelfShadowMapCamera : MonoBehaviour
{
    #region 摄像机设置

    /// <summary>
    /// 相机尺寸系数
    /// </summary>
    [Header("摄像机设置")]
    public float cameraSize = 1;

    /// <summary>
    /// 裁剪遮罩
    /// </summary>
    public LayerMask cullingMask = 1 << UIModelLayer;

    #endregion

    #region 阴影设置

    /// <summary>
    /// Sizes below 32 are raised to 32 when a size change is applied in UpdateRenderTexture.
    /// </summary>
    [Header("阴影设置")]
    /// <summary>
    /// 阴影贴图宽度
    /// </summary>
    public int textureWidth = 1334;
    /// <summary>
    /// 阴影贴图高度
    /// </summary>
    public int textureHeight = 750;
    /// <summary>
    /// 阴影强度
    /// </summary>
    [Range(0f, 1f)]
    public float shadowStrength = 1f;

    #endregion

    #region 内部方法和私有变量

    #region 着色器属性

    private static readonly int LightViewProjectionShaderName = Shader.PropertyToID("_RoleLightViewProjection");
    private static readonly int ShadowTextureShaderName = Shader.PropertyToID("_RoleShadowTexture");
    private static readonly int ShadowStrengthShaderName = Shader.PropertyToID("_RoleShadowStrength");

    #endregion

    /// <summary>
    /// 最小贴图尺寸
    /// </summary>
    private const int MinTextureSize = 32;

    /// <summary>
    /// ui模型层
    /// </summary>
    private const int UIModelLayer = 15;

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
    /// 是否允许更新
    /// </summary>
    public bool canUpdate = true;

    #region 编辑器Gizmos设置

    /// <summary>
    /// 显示包围盒
    /// </summary>
    [Header("编辑器Gizmos设置")]
    public bool showBounds;

    /// <summary>
    /// 显示光源视角下的包围盒
    /// </summary>
    public bool showLightViewBounds;

    #endregion

    /// <summary>
    /// 影响裁剪遮罩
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
    /// 渲染相机
    /// </summary>
    private Camera _renderCamera;
    /// <summary>
    /// 渲染阴影贴图
    /// </summary>
    private RenderTexture _renderTexture;
    /// <summary>
    /// 替换着色器
    /// </summary>
    private Shader _replaceShader;
    /// <summary>
    /// The eight world-space corners of `_bounds`, rebuilt by CalculateBounds and read by
    /// UpdateCameraByBounds.
    /// </summary>
    private Vector3[] _boundsVertexArray = new Vector3[8];
    /// <summary>
    /// 远端
    /// </summary>
    private float _farValue;
    /// <summary>
    /// The applied copy of `shadowOn`. Update compares the two so that turning off clears
    /// everything only once, on the frame it changes.
    /// </summary>
    private bool _shadowOn;
    /// <summary>
    /// 所有Renderer集合
    /// </summary>
    private List<Renderer> _renderers = new List<Renderer>();
    private Bounds _bounds;
    /// <summary>
    /// x范围
    /// </summary>
    private Vector2 _xMinMax;
    /// <summary>
    /// y范围
    /// </summary>
    private Vector2 _yMinMax;
    /// <summary>
    /// z范围
    /// </summary>
    private Vector2 _zMinMax;
    /// <summary>
    /// 是否销毁
    /// </summary>
    private bool _isDisposed;

    #endregion

    private void Awake()
    {
        if (mainLight == null)
        {
            mainLight = GameObject.FindWithTag("MainLight");
        }
        //寻找名为Hidden/RoleSelfShadowMapCamera的Shader作为相机的替换Shader
        _replaceShader = Resourcer.GetShader("Hidden/RoleSelfShadowMapCamera");
        _renderCamera = GetComponent<Camera>();
        _renderCamera.orthographic = true;
        //给renderCamera设置一个替换渲染Shader，effectReceiver允许渲染到阴影贴图。Replacement shader可以基于render type替换不同的渲染。
        _renderCamera.SetReplacementShader(_replaceShader, "RoleShadow");
        //设置当前相机不可用
        _renderCamera.enabled = false;
        // The camera starts disabled because `_shadowOn` is still false. With an empty renderer
        // list, CalculateBounds returns immediately here.
        UpdateCameraSettings();
        CalculateBounds();
    }

    private void OnEnable()
    {
        // Once disposed, re-enabling does not allocate a new texture.
        if (_isDisposed)
        {
            return;
        }
        // The texture is released and taken again on every enable, so the camera never keeps a
        // target from a previous enable.
        ClearRenderTexture();
        UpdateRenderTexture();
        if (_shadowOn)
        {
            UpdateProperties();
        }
    }

    private void Update()
    {
        if (_isDisposed || !canUpdate)
        {
            return;
        }
        UpdateCameraSettings();
        if (_shadowOn != shadowOn)
        {
            _shadowOn = shadowOn;
            if (!_shadowOn)
            {
                ClearRenderTexture();
                ClearProperties();
            }
        }
        // While shadows are on, the bounds, camera fit and material properties are recalculated
        // every frame, because the character may move or animate.
        if (_shadowOn)
        {
            CalculateBounds();
            UpdateRenderTexture();
            UpdateProperties();
        }
    }

    /// <summary>
    /// 更新相机设置
    /// </summary>
    private void UpdateCameraSettings() {
        if (_renderCamera == null) {
            return;
        }
        // The camera renders only while shadows are applied, which is why it is enabled from
        // `_shadowOn`.
        _renderCamera.enabled = _shadowOn;
        if (_cullingMask != cullingMask) {
            _cullingMask = cullingMask;
            _renderCamera.cullingMask = _cullingMask;
        }

        if (mainLight != null) {
            // Matching the light's rotation makes the camera look along the light direction, so
            // depth in the texture is distance from the light.
            transform.rotation = mainLight.transform.rotation;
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
            //Depth格式：深度纹理格式
            _renderTexture = RenderTexture.GetTemporary(textureWidth, textureHeight, 24, RenderTextureFormat.Depth);
            _renderCamera.targetTexture = _renderTexture;
        }
        else if (_textureWidth != textureWidth || _textureHeight != textureHeight)
        {
            //因为shadow map的资源消耗很大，所以尽量不要用256x256左右的分辨率，否则影子很容易有锯齿。
            textureWidth = Mathf.Max(textureWidth, MinTextureSize);
            textureHeight = Mathf.Max(textureHeight, MinTextureSize);
            _textureWidth = textureWidth;
            _textureHeight = textureHeight;
            ClearRenderTexture();
        }
    }

    /// <summary>
    /// 收集角色Model上所有的Renderer
    /// </summary>
    [ContextMenu("Update")]
    public void CollectRenderer()
    {
        if (_isDisposed || followTarget == null)
        {
            return;
        }
        // Resets the previously collected materials before the list is emptied, so no old renderer
        // keeps the shadow keyword turned on.
        ClearProperties();//重置阴影范围
        _renderers.Clear();
        //角色上所有的SkinnedMeshRenderer数组
        SkinnedMeshRenderer[] skinnedMeshRenderers = followTarget.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (var skinnedMeshRenderer in skinnedMeshRenderers)
        {
            // A renderer is added only once, even if several of its materials carry the tag,
            // because of the `break` below.
            if (IsLayerInLayerMask(skinnedMeshRenderer.gameObject.layer, cullingMask) && skinnedMeshRenderer != null)
            {
                //相邻阴影不会相互遮挡   
                foreach (var material in GetMaterials(skinnedMeshRenderer))
                {
                    if (!String.IsNullOrEmpty(material.GetTag("RoleShadow", false)))
                    {
                        _renderers.Add(skinnedMeshRenderer);
                        break;
                    }
                }
            }
        }
        MeshRenderer[] meshRenderers = followTarget.GetComponentsInChildren<MeshRenderer>();
        foreach (var meshRenderer in meshRenderers)
        {
            if (IsLayerInLayerMask(meshRenderer.gameObject.layer, cullingMask) && meshRenderer != null)
            {
                foreach (var material in GetMaterials(meshRenderer))
                {
                    if (!String.IsNullOrEmpty(material.GetTag("RoleShadow", false)))
                    {
                        _renderers.Add(meshRenderer);
                        break;
                    }
                }
            }
        }
        CalculateBounds();
    }

    /// <summary>
    /// 确认Layer是否在Layer遮罩内
    /// </summary>
    /// <param name="layer"></param>
    /// <param name="mask"></param>
    /// <returns></returns>
    private bool IsLayerInLayerMask(int layer, LayerMask mask)
    {
        //按位与运算 遮罩位运算到整数 左移动遮罩ID 与原遮罩进行或运算 
        return mask == (mask | (1 << layer));
    }

    /// <summary>
    /// 计算包围
    /// </summary>
    private void CalculateBounds()
    {
        // With no collected renderers, the previous bounds and camera fit are left as they are.
        if (_renderers.Count == 0)
        {
            return;
        }
        _bounds.size = Vector3.zero;//初始化包围盒大小
        _bounds.SetMinMax(Vector3.negativeInfinity, Vector3.positiveInfinity);//设置幅度值范围
        foreach (var renderer in _renderers)
        {
            //取两个边界的最小值和最大值，从而使包围体扩大到包含该点在内
            if (renderer != null && renderer.gameObject != null)
            {
                _bounds.Encapsulate(renderer.bounds);
            }
        }
        //包围盒各值
        var xExtents = _bounds.extents.x;
        var yExtents = _bounds.extents.y;
        var zExtents = _bounds.extents.z;
        var center = _bounds.center;
        //设置8个点
        _boundsVertexArray[0].Set(xExtents, yExtents, zExtents);
        _boundsVertexArray[1].Set(xExtents, -yExtents, zExtents);
        _boundsVertexArray[2].Set(xExtents, yExtents, -zExtents);
        _boundsVertexArray[3].Set(xExtents, -yExtents, -zExtents);
        _boundsVertexArray[4].Set(-xExtents, yExtents, zExtents);
        _boundsVertexArray[5].Set(-xExtents, -yExtents, zExtents);
        _boundsVertexArray[6].Set(-xExtents, yExtents, -zExtents);
        _boundsVertexArray[7].Set(-xExtents, -yExtents, -zExtents);
        //8个点加上包围盒的中心
        for (var i = 0; i < _boundsVertexArray.Length; i++)
        {
            _boundsVertexArray[i] += center;
        }
        UpdateCameraByBounds();
    }

    /// <summary>
    /// 根据包围盒更新相机
    /// </summary>
    private void UpdateCameraByBounds()
    {
        if (followTarget == null)
            return;
        var trans = _renderCamera.transform;
        //设置摄像机的位置
        var forward = mainLight.transform.forward;
        // Places the camera on the far side of the bounds centre, against the light direction, by
        // half of the previous depth range.
        trans.position = _bounds.center - forward * (_farValue * 0.5f);
        //重新设置扫描范围和最大
        _xMinMax.Set(float.MinValue, float.MaxValue);
        _yMinMax.Set(float.MinValue, float.MaxValue);
        _zMinMax.Set(float.MinValue, float.MaxValue);
        //取世界到本地矩阵
        var matrix = trans.worldToLocalMatrix;
        for (var i = 0; i < _boundsVertexArray.Length; i++)
        {
            //世界空间的顶点位置转到摄像机空间，摄像机空间xyz转到摄像机屏幕空间中
            Vector4 vec = matrix * _boundsVertexArray[i];
            //分别取三个轴的最大值
            _xMinMax.x = Mathf.Max(_xMinMax.x, vec.x);
            _xMinMax.y = Mathf.Min(_xMinMax.y, vec.x);
            _yMinMax.x = Mathf.Max(_yMinMax.x, vec.y);
            _yMinMax.y = Mathf.Min(_yMinMax.y, vec.y);
            _zMinMax.x = Mathf.Max(_zMinMax.x, vec.z);
            _zMinMax.y = Mathf.Min(_zMinMax.y, vec.z);
        }
        _renderCamera.nearClipPlane = 0;//近剪裁设置为0
        // The camera's far plane, size and aspect come from these ranges. For example, an x span
        // of 2 and a y span of 4 give an orthographic size of 2 * cameraSize and an aspect of 0.5.
        _farValue = _zMinMax.x - _zMinMax.y;
        _renderCamera.farClipPlane = _farValue;//远剪裁平面设置
        _renderCamera.orthographicSize = cameraSize * (_yMinMax.x - _yMinMax.y) / 2;//计算正交投影尺寸
        _renderCamera.aspect = (_xMinMax.x - _xMinMax.y) / (_yMinMax.x - _yMinMax.y);//宽高比：阴影贴图贴图大小,确保角色在阴影贴图中心
    }

    /// <summary>
    /// 更新属性
    /// </summary>
    private void UpdateProperties()
    {
        if (_renderCamera == null)
        {
            ClearProperties();
            return;
        }
        // Turns the camera's projection into the platform's GPU convention and multiplies it by
        // the view matrix. The result takes world space to the light's clip space, which is what
        // the shader needs to look up the shadow texture.
        var lightViewPro = GL.GetGPUProjectionMatrix(_renderCamera.projectionMatrix, false) * _renderCamera.worldToCameraMatrix;
        // 对于重叠场景，多个renderer使用同一份光源投射 
        foreach (var renderer in _renderers)
        {
            if (renderer != null)
            {
                foreach (var material in GetMaterials(renderer))
                {
                    if (material != null)
                    {
                        material.SetMatrix(LightViewProjectionShaderName, lightViewPro);
                        material.SetTexture(ShadowTextureShaderName, _renderTexture);
                        material.SetFloat(ShadowStrengthShaderName, shadowStrength);
                        // The keyword turns on the role-shadow path in each collected material's
                        // shader.
                        material.EnableKeyword("USE_ROLE_SHADOW_MAP");
                    }
                }
            }
        }
    }

    /// <summary>
    /// 清理属性
    /// </summary>
    private void ClearProperties()
    {
        // Resets every collected material to identity, a null texture and zero strength, and
        // disables the keyword.
        foreach (var renderer in _renderers)
        {
            if (renderer != null)
            {
                foreach (var material in GetMaterials(renderer))
                {
                    if (material != null)
                    {
                        material.SetMatrix(LightViewProjectionShaderName, Matrix4x4.identity);
                        material.SetTexture(ShadowTextureShaderName, null);
                        material.SetFloat(ShadowStrengthShaderName, 0);
                        material.DisableKeyword("USE_ROLE_SHADOW_MAP");
                    }
                }
            }
        }
    }

    /// <summary>
    /// 清理渲染贴图
    /// </summary>
    private void ClearRenderTexture()
    {
        if (_renderTexture != null)
        {
            // The camera's target is detached before the temporary texture goes back to the pool.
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
        ClearProperties();
        ClearRenderTexture();
    }

    /// <summary>
    /// 释放
    /// </summary>
    public void Dispose()
    {
        // Setting the flag stops OnEnable, Update and CollectRenderer from doing any further work
        // on this component.
        _isDisposed = true;
        ClearProperties();
        ClearRenderTexture();
    }

    /// <summary>
    /// 销毁
    /// </summary>
    private void OnDestroy()
    {
        Dispose();
    }

    /// <summary>
    /// 是否使用着色器编辑
    /// </summary>
    [Header("编辑器设置")]
    public bool isShaderEdit;

    /// <summary>
    /// `sharedMaterials` writes straight to the material assets that other renderers share.
    /// `materials` uses per-renderer instances, which Unity creates on first access.
    /// </summary>
    private Material[] GetMaterials(Renderer ren)
    {
        if (isShaderEdit)
        {
            //材质
            return ren.sharedMaterials;
        }
        else
        {
            return ren.materials;
        }
    }
}
