/*
 * Screen-space fog post effect. On enable it loads the fog shader and builds a hidden material,
 * which stays null if the shader is missing or unsupported. Each OnRenderImage reads the camera's
 * clip planes, FOV and aspect, and builds a matrix whose rows are rays from the camera to the four
 * far-plane corners. It passes that matrix, the distance, height, density and color settings to
 * the material, then draws a full-screen quad with the shader pass numbered by fogMode.
 */
using System;
using UnityEngine;
using Core.Utilities;

[ExecuteInEditMode]
public class ScreenSpaceFog : MonoBehaviour
{
    // The fog mode to use
    public FogMode fogMode = FogMode.YAndDistanceNew;

    public enum FogMode
    {
        AbsoluteYAndDistance,
        AbsoluteY,
        Distance,
        RelativeYAndDistance,
        YAndDistanceNew
    }

    /// <summary>
    /// These defaults are overwritten from the camera on every rendered frame.
    /// </summary>
    private float CAMERA_NEAR = 0.5f;

    private float CAMERA_FAR = 50.0f;

    private float CAMERA_FOV = 60.0f;

    private float CAMERA_ASPECT_RATIO = 1.333333f;

    // Distance fog is based on radial distance from this camera
    public float startDistance = 50.0f;

    // Fog top Y coordinate
    public float  height = 1.0f;

    // The global camera density 
    public float globalDensity = 1.0f;

    // 用于Y方向的缩放系数（这个参数越大，说明对大高度差的雾效果越强，否则对小高度差的雾效果越强）
    public float heightScale = 1.5f;

    // Fog color used for the fog skybox. (only used when fog is based on distance)
    public Color globalFogColor = Color.grey;

    // Own shader
    private Shader fogShader = null;

    private Material fogMaterial = null;

    Camera cameraC;

    void Start()
    {
        if (fogShader == null)
        {
            fogShader = Core.Utilities.Resourcer.GetShader("Custom/fog_cameraeffect");
        }
    }
    void OnEnable()
    {
        if (null == cameraC)
            cameraC = GetComponent<Camera>();

        if (fogShader == null)
        {
            fogShader = Core.Utilities.Resourcer.GetShader("Custom/fog_cameraeffect");
        }

        fogMaterial = GenerateMaterial(fogShader);
    }

    public void SetFogMode(int fogModeL)
    {
        // The enum number becomes the shader pass index (0 AbsoluteYAndDistance through 4
        // YAndDistanceNew), so the shader's pass order must match this enum.
        fogMode =(FogMode) fogModeL;
    }
     
    // 创建一个用于渲染雾的材质（生成的材质赋值给fogMaterial变量）
    protected Material GenerateMaterial(Shader shader)
    {
        if (shader == null)
        {
            return null;
        }
        if (!shader.isSupported)
        {
            return null;
        }
        Material m = new Material(shader);
        // HideAndDontSave keeps the generated material out of the scene file and the hierarchy.
        m.hideFlags = HideFlags.HideAndDontSave;
        if (m)
            return m;
        return null;
    }
    
    // 执行后处理效果
    void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        if (null == fogMaterial)
        {
            // With no material, the component turns itself off. Re-enabling it runs OnEnable,
            // which tries to build the material again.
            enabled = false;
            return;
        }

        CAMERA_NEAR = cameraC.nearClipPlane;
        CAMERA_FAR = cameraC.farClipPlane;
        CAMERA_FOV = cameraC.fieldOfView;
        CAMERA_ASPECT_RATIO = cameraC.aspect;

        // CameraToWorld 矩阵包含有相机我们需要知道的大量信息。使用Unity5的自动配置技术有一个缺点，就是不再设置unity_CameraToWorld矩阵了。别担心，我们会自己的矩阵设置给自己的雾效shader
        Matrix4x4 camtoWorld = cameraC.cameraToWorldMatrix;

        // 此矩阵包含了视锥体远处的4个角（从相机的位置在空间中扩展到平面上）。这个矩阵主要的目的是帮助shader重建片段到相机的世界空间位置，算法非常简单
        Matrix4x4 frustumCorners = Matrix4x4.identity;

        float fovWHalf = CAMERA_FOV * 0.5f;

        // Half-extents of the near plane along the camera's right and up axes. For near 0.5, FOV
        // 60 and aspect 1.333: tan 30° ≈ 0.577, so up ≈ 0.289 and right ≈ 0.385.
        Vector3 toRight = cameraC.transform.right * CAMERA_NEAR * Mathf.Tan(fovWHalf * Mathf.Deg2Rad) * CAMERA_ASPECT_RATIO;
        Vector3 toTop = cameraC.transform.up * CAMERA_NEAR * Mathf.Tan(fovWHalf * Mathf.Deg2Rad);

        Vector3 topLeft = (cameraC.transform.forward * CAMERA_NEAR - toRight + toTop);
        // Scales the near-plane corner ray out to the far plane. With the numbers above, the
        // corner length is √(0.25+0.083+0.148) ≈ 0.694, and 0.694 × 50 / 0.5 ≈ 69.4 units.
        float camScale = topLeft.magnitude * CAMERA_FAR / CAMERA_NEAR;

        topLeft.Normalize();
        topLeft *= camScale;

        // The frustum is symmetric, so all four corners share the one camScale; each is only
        // normalized and given that length.
        Vector3 topRight = (cameraC.transform.forward * CAMERA_NEAR + toRight + toTop);
        topRight.Normalize();
        topRight *= camScale;

        Vector3 bottomRight = (cameraC.transform.forward * CAMERA_NEAR + toRight - toTop);
        bottomRight.Normalize();
        bottomRight *= camScale;

        Vector3 bottomLeft = (cameraC.transform.forward * CAMERA_NEAR - toRight - toTop);
        bottomLeft.Normalize();
        bottomLeft *= camScale;

        frustumCorners.SetRow(0, topLeft);
        frustumCorners.SetRow(1, topRight);
        frustumCorners.SetRow(2, bottomRight);
        frustumCorners.SetRow(3, bottomLeft);

        // 设置上面创建的矩阵等参数到雾效材质中（一些变量的设置）
        fogMaterial.SetMatrix("_CamToWorld", camtoWorld);                               // 相机到世界矩阵
        fogMaterial.SetMatrix("_FrustumCornersWS", frustumCorners);                     // 视锥体的4个角
        fogMaterial.SetVector("_CameraWS", cameraC.transform.position);                        // 相机在世界空间中的位置

        // For example, startDistance 50 gives an x of 0.02; y is the far-corner distance minus the
        // start distance.
        fogMaterial.SetVector("_StartDistance", new Vector4(1.0f / startDistance, camScale - startDistance));     // 雾开始的距离（1.0f / startDistance 这个值越大，说明雾对远处物体的影响越大）
        // A heightScale of 1.5 sends 0.667 to the shader.
        fogMaterial.SetVector("_Y", new Vector4(height, 1.0f / heightScale));

        // 材质的控制密度
        fogMaterial.SetFloat("_GlobalDensity", globalDensity * 0.01f);

        // 材质的雾颜色(生成基于距离的雾时使用)
        fogMaterial.SetColor("_FogColor", globalFogColor);

        // 进行后处理
        CustomGraphicsBlit(src, dest, fogMaterial, fogMode);
    }
    /// <summary>
    /// Draws the source through the chosen pass into dest. SetPass must come before GL.Begin so the
    /// pass state applies to the quad. The orthographic load maps the quad over 0..1 screen space,
    /// and Push/Pop restore the caller's matrices.
    /// </summary>
    static void CustomGraphicsBlit(RenderTexture source, RenderTexture dest, Material fxMaterial, FogMode passNr)
    {
        RenderTexture.active = dest;

        fxMaterial.SetTexture("_MainTex", source);


        // GL.LoadOrtho 用来加载一个“正交投影”矩阵。
        // GL.Begin负责开始对绘制的（调用GL.Begin之前必须设置链式绘制方式，判断是用三角形，直线，点来绘制,7代表四方形） 
        GL.PushMatrix();
        GL.LoadOrtho();

        // 确认（pass） 后处理shader材质（第几个）  
        fxMaterial.SetPass((int)passNr);

        GL.Begin(GL.QUADS);

        GL.MultiTexCoord2(0, 0.0f, 0.0f);
        // Each vertex's z carries the row index of its matching corner in _FrustumCornersWS:
        // bottom-left 3, bottom-right 2, top-right 1, top-left 0.
        GL.Vertex3(0.0f, 0.0f, 3.0f); // BL

        GL.MultiTexCoord2(0, 1.0f, 0.0f);
        GL.Vertex3(1.0f, 0.0f, 2.0f); // BR

        GL.MultiTexCoord2(0, 1.0f, 1.0f);
        GL.Vertex3(1.0f, 1.0f, 1.0f); // TR

        GL.MultiTexCoord2(0, 0.0f, 1.0f);
        GL.Vertex3(0.0f, 1.0f, 0.0f); // TL

        GL.End();

        GL.PopMatrix();
    }
}
