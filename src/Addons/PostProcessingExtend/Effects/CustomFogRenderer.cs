/*
 * Renders height fog in two passes. The first computes fog into a temporary screen-sized texture
 * from camera geometry and the CustomFog settings. The second runs the combine pass from the
 * camera source into the destination while that texture is still allocated. Before recording the
 * blits, Render pushes the settings, the far-plane corner vectors and the inverse view-projection
 * matrix to the property sheet. It releases the temporary texture once both blits are queued.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;

namespace Addons.PostProcessingExtend.Effects
{
    /// <summary>
    /// CustomFog的渲染器(非HDRP)
    /// </summary>
    public sealed class CustomFogRenderer : PostProcessEffectRenderer<CustomFog>
    { 
        /// <summary>
        /// The values are cast to int and used as shader pass indices, so their order must match
        /// the shader's passes.
        /// </summary>
        private enum Pass
        {
            FogCalculation,
            Combine
        }
        
        static readonly int FogTex = Shader.PropertyToID("_FogTex");
        static readonly int FogHeightDensity = Shader.PropertyToID("_FogHeightDensity");
        static readonly int FogColor = Shader.PropertyToID("_FogColor");
        static readonly int FogHeightStart = Shader.PropertyToID("_FogHeightStart");
        static readonly int FogHeightEnd = Shader.PropertyToID("_FogHeightEnd");
        static readonly int FrustumCorners = Shader.PropertyToID("_FrustumCorners");
        static readonly int ViewProjectionInverseMatrix = Shader.PropertyToID("_ViewProjectionInverseMatrix");
        
        Shader _shader;
        
        //为了高效的处理遮罩图片,需要DepthTextureMode.Depth标志
        public override DepthTextureMode GetCameraFlags() => DepthTextureMode.Depth;

        public override void Init()
        {
            base.Init();
            _shader = Core.Utilities.Resourcer.GetShader("Hidden/PostProcessing/CustomFog_HLSL");
        }

        public override void Render(PostProcessRenderContext context)
        {
            // When Init could not load the shader, no fog commands are recorded.
            if (_shader == null)
                return;
            
            var sheet = context.propertySheets.Get(_shader);
            sheet.properties.SetFloat(FogHeightDensity, settings.heightDensity);     //向配置表中添加参数
            sheet.properties.SetColor(FogColor, settings.color);     //向配置表中添加参数
            sheet.properties.SetFloat(FogHeightStart, settings.heightStart);     //向配置表中添加参数
            sheet.properties.SetFloat(FogHeightEnd, settings.heightEnd);     //向配置表中添加参数
            
            //计算相机远裁剪平面的角点
             Matrix4x4 frustumCorners = Matrix4x4.identity;
             Camera camera = context.camera;
             Transform cameraTransform = camera.transform;
            
             float fov = camera.fieldOfView;
             float near = camera.nearClipPlane;
             float far = camera.farClipPlane;
            
             float aspect = camera.aspect;
            
             // These are the half-width and half-height of the far plane in world units along the
             // camera axes. With fov 60, far 1000 and aspect 16/9, toTop is about 577 and toRight
             // about 1026.
             Vector3 toRight = cameraTransform.right * Mathf.Tan(fov * 0.5f * Mathf.Deg2Rad) * far * aspect;
            
             Vector3 toTop = (cameraTransform.up * Mathf.Tan(fov * 0.5f * Mathf.Deg2Rad) * far);

             Vector3 CENTER = (cameraTransform.forward * far);
             // The three vectors point at the far plane at (-1,-1), (-1,3) and (3,-1) in
             // half-extent units. This is the same oversized triangle a fullscreen triangle uses
             // to cover the screen, despite the TL/TR/BR names.
             Vector3 TL = CENTER - toRight - toTop;
             Vector3 TR = CENTER - toRight + toTop * 3;
             Vector3 BR = CENTER + toRight * 3 - toTop;
            
             frustumCorners.SetRow(0, TL);
             frustumCorners.SetRow(1, TR);
             frustumCorners.SetRow(2, BR);
            
             // Only rows 0 to 2 are written, so row 3 keeps the identity values (0,0,0,1).
             sheet.properties.SetMatrix(FrustumCorners, frustumCorners);

            //处理世界坐标
            Matrix4x4 viewProjectionInverseMatrix = (camera.projectionMatrix * camera.worldToCameraMatrix).inverse;
            sheet.properties.SetMatrix(ViewProjectionInverseMatrix, viewProjectionInverseMatrix);

            var cmd = context.command;
            cmd.BeginSample("CustomFog");
            // No size is given, so the texture is screen-sized. It is allocated under the _FogTex
            // ID, which makes it reachable by that name in the later pass.
            context.GetScreenSpaceTemporaryRT(cmd,FogTex,0,context.sourceFormat,RenderTextureReadWrite.Default,FilterMode.Bilinear);
            //第一个pass是雾的计算
            RuntimeUtilities.BlitFullscreenTriangle(cmd, BuiltinRenderTextureType.None, FogTex,sheet,(int)Pass.FogCalculation);
            //最终合屏幕
            RuntimeUtilities.BlitFullscreenTriangle(cmd, context.source, context.destination, sheet, (int)Pass.Combine);
            cmd.ReleaseTemporaryRT(FogTex);
            cmd.EndSample("CustomFog");
        }
    }
}
