/*
 * Draws the custom bloom with four shader passes: a prefilter that starts a pyramid of ever
 * smaller render targets, further downsamples, an upsample walk back up the pyramid, and a final
 * combine into the destination. Init loads the shader and builds the per-level texture IDs once.
 * Render reads the CustomBloom settings every frame, pushes them to a shared property sheet and
 * records every blit on the context's command buffer. It releases the temporary targets at the
 * end, so they only live for this one command sequence.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;

namespace Addons.PostProcessingExtend.Effects
{
    /// <summary>
    /// CustomBloom的渲染器(非HDRP)
    /// </summary>
    public sealed class CustomBloomRenderer : PostProcessEffectRenderer<CustomBloom>
    {
        /// <summary>
        /// The values are cast to int and used as shader pass indices, so their order has to match
        /// the pass order in the shader.
        /// </summary>
        private enum Pass
        {
            PreFilter,
            DownSample,
            UpSample,
            Combine
        }
        
        /// <summary>
        /// Holds the property IDs for one pyramid level: Down receives the downsampled image and Up
        /// receives the upsampled result for that level.
        /// </summary>
        struct Level
        {
            internal int Down;
            internal int Up;
        } 
        
        static readonly int Intensity = Shader.PropertyToID("_Intensity");
        static readonly int Threshold = Shader.PropertyToID("_Threshold");
        static readonly int BlurSize = Shader.PropertyToID("_BlurSize");
        static readonly int BloomTex = Shader.PropertyToID("_BloomTex");
        static readonly int Color = Shader.PropertyToID("_Color");
        static readonly int FilterOffset = Shader.PropertyToID("_FilterOffset");
        static readonly int BlackStrength = Shader.PropertyToID("_BlackStrength");
        static readonly int Params = Shader.PropertyToID("_Params");
        static readonly int SampleScale = Shader.PropertyToID("_SampleScale");
        static readonly int Iterator = Shader.PropertyToID("_Iterator");
        
        /// <summary>
        /// Init fills all 16 entries with the IDs _BloomMipDownN and _BloomMipUpN, and Render only
        /// uses the first iterations entries.
        /// </summary>
        Level[] _mPyramid;       //lvl对应着屏幕像素的1/4
        const int KMaxPyramidSize = 16; //纹理数量,这里的16是1/(2^16)
        Shader _shader;
        
        //为了高效的处理遮罩图片,需要DepthTextureMode.Depth标志
        public override DepthTextureMode GetCameraFlags() => DepthTextureMode.Depth;

        public override void Init()
        {
            base.Init();
            _shader = Core.Utilities.Resourcer.GetShader("Hidden/PostProcessing/CustomBloom_HLSL");
            
            _mPyramid = new Level[KMaxPyramidSize];
            for (int i = 0; i < KMaxPyramidSize; i++)
            {
                _mPyramid[i] = new Level
                {
                    Down = Shader.PropertyToID("_BloomMipDown" + i),
                    Up = Shader.PropertyToID("_BloomMipUp" + i)
                };
            }
        }

        public override void Render(PostProcessRenderContext context)
        {
            // When Init could not load the shader, Render records no commands at all for this
            // effect.
            if (_shader == null)
                return;
            
            var sheet = context.propertySheets.Get(_shader);
            sheet.properties.SetFloat(BlurSize, settings.blurSize);     //向配置表中添加参数
            sheet.properties.SetFloat(BlackStrength, settings.blackStrength);     //向配置表中添加参数
            
            int widthOverTwo = Mathf.FloorToInt(context.screenWidth / 2f);  //屏幕宽的一半
            int heightOverTwo = Mathf.FloorToInt(context.screenHeight / 2f);    //屏幕高度的一半

            bool singlePassDoubleWideRenderTexture = context.stereoActive && context.stereoRenderingMode == PostProcessRenderContext.StereoRenderingMode.SinglePass && context.camera.stereoTargetEye == StereoTargetEyeMask.Both;
            // In single-pass double-wide stereo both eyes share one texture, so the working width
            // is twice the half width; otherwise it is half the screen width.
            int rtW = singlePassDoubleWideRenderTexture ? widthOverTwo * 2 : widthOverTwo;

            //计算采样的层级		;Mathf.FloorToInt().向下取最近的整数值
            //从原始分辨率开始降采样 , settings.diffusion.value决定次数
            var maxRTSizeDivisor = Mathf.Min(settings.diffusion.value, 10);
            var maxRTSizeDivisorPow = -10 + maxRTSizeDivisor;
            // Mathf.Log(源,底)算对数Max(宽,高) 算高宽中较大的对数;log以2为底数
            float fMaxPyramidSize =  Mathf.Log(Mathf.Max(widthOverTwo, heightOverTwo), 2f) + maxRTSizeDivisorPow;
            int iMaxPyramidSize = Mathf.FloorToInt(fMaxPyramidSize);
            
            //在迭代范围限制在最近的[Ciel - Floor]的整数之间		采样次数
            int iterations = Mathf.Clamp(iMaxPyramidSize, 1, KMaxPyramidSize); 
            // This is the fractional part of the level count plus 0.5, so it lies in [0.5, 1.5)
            // whenever the count was not clamped. In the 1920x1080 example it is 0.5 + 0.91 =
            // 1.41.
            float sampleScale = 0.5f + fMaxPyramidSize - iMaxPyramidSize;
            sheet.properties.SetFloat(SampleScale, sampleScale);
            
            //该函数将输入的值从伽玛空间转换为线性空间。gamma默认值为2.2；线性空间值为1.0。得到决定了最终影响大小的因素阈值
            var thresholdLinear = Mathf.GammaToLinearSpace(settings.threshold.value);
            //计算亮度；计算得到软亮度知识点1
            var knee = thresholdLinear * settings.softKnee.value + 1e-5f;
            //得到阈值向量
            var thresholdVector = new Vector4(thresholdLinear, thresholdLinear - knee, knee * 2, 0.25f / knee);
            sheet.properties.SetVector(Threshold, thresholdVector);   //三个vector4,x:亮度系数,y:类似最小值,z：软亮度系数，w类似亮度系数/最小值
            
            //控制亮度和定义底部
            var clamp = Mathf.GammaToLinearSpace(settings.clamp.value);
            sheet.properties.SetVector(Params, new Vector4(clamp, 0f, 0f, 0f));
            
            var cmd = context.command;
            cmd.BeginSample("CustomBloom");

            RenderTargetIdentifier tempID = context.source; 
            for (int i = 0; i < iterations; i++) 											//取得最接近的
            {
                int downID = _mPyramid[i].Down;
                int upID = _mPyramid[i].Up;
                
                //调用使用指定渲染该着色器Pass的着色器将源纹理复制到目标纹理中。
                int pass = i == 0 ? (int)Pass.PreFilter : (int)Pass.DownSample; //第一次迭代为0否则为1(降采样）
                // Down and Up for a level are allocated at the same size, starting at half
                // resolution, and each later level is half the previous one in each dimension.
                context.GetScreenSpaceTemporaryRT(cmd, downID, 0, context.sourceFormat, RenderTextureReadWrite.Default, FilterMode.Bilinear, rtW, heightOverTwo);
                context.GetScreenSpaceTemporaryRT(cmd, upID, 0, context.sourceFormat, RenderTextureReadWrite.Default, FilterMode.Bilinear, rtW, heightOverTwo);
                
                // Level 0 reads the camera source through the prefilter pass, and every later
                // level reads the previous level's Down texture.
                RuntimeUtilities.BlitFullscreenTriangle(cmd, tempID, downID, sheet, pass);
                
                tempID = downID;

                // In double-wide stereo an odd half width is rounded up to keep the width even.
                // For example, 30 halves to 15, which becomes 16, while 960 halves to 480
                // unchanged.
                rtW = singlePassDoubleWideRenderTexture && rtW / 2 % 2 > 0 ? 1 + rtW / 2 : rtW / 2;
                rtW = Mathf.Max(rtW, 1);
                // Clamping to 1 keeps deep pyramids on small screens from reaching a zero-sized
                // target.
                heightOverTwo = Mathf.Max(heightOverTwo / 2, 1);
            }
            
            // With a single iteration the upsample loop below is skipped, and Down0 feeds the
            // combine directly.
            var lastDown = _mPyramid[iterations - 1].Down;
            
            for (int i = iterations - 2; i >= 0; i--)
            {
                var downID = _mPyramid[i].Down;
                var upID = _mPyramid[i].Up;

                // Each step binds this level's Down as _BloomTex, draws the running result from
                // the level below into this level's Up, and carries Up forward, so lastDown ends
                // at Up0.
                cmd.SetGlobalTexture(BloomTex, downID);
                RuntimeUtilities.BlitFullscreenTriangle(cmd, lastDown, upID, sheet, (int)Pass.UpSample); //颜色叠加
                lastDown = upID;

            }
            
            //色相使用线性更合理一些
            var color = settings.color.value.linear;
            sheet.properties.SetColor(Color, color);

            // The 0–50 slider is mapped exponentially: intensity 0 gives 0, 10 gives 2^1 - 1 = 1,
            // and 20 gives 3.
            var intensity = RuntimeUtilities.Exp2(settings.intensity.value / 10f) - 1f;  //光线强度
            sheet.properties.SetFloat(Intensity, intensity);

            sheet.properties.SetFloat(Iterator, iterations); //次数
            // _BloomTex is rebound to the top of the upsampled chain so the combine pass can use
            // it while drawing context.source into context.destination.
            cmd.SetGlobalTexture(BloomTex, lastDown);

            //最后一个单独的绘制合成
            RuntimeUtilities.BlitFullscreenTriangle(cmd, context.source, context.destination, sheet, (int)Pass.Combine);
            
            // This runs after the combine has been recorded, so every level allocated in the first
            // loop, both Down and Up, is released only once the last blit that needs it is queued.
            for (int i = 0; i < iterations; i++) 					//一个一个确保我们抹除
            {
                cmd.ReleaseTemporaryRT(_mPyramid[i].Down);
                cmd.ReleaseTemporaryRT(_mPyramid[i].Up);
            }

            cmd.EndSample("CustomBloom");
        }
    }
}
