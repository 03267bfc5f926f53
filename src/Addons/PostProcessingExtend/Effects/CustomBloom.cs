/*
 * Declares the settings for a custom bloom effect that the post-processing stack runs after its
 * own effects, with CustomBloomRenderer doing the drawing. The renderer reads each field every
 * frame, and the effect only runs while it is enabled and intensity is above zero.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.PostProcessing;

namespace Addons.PostProcessingExtend.Effects
{
    [Serializable]
    [PostProcess(typeof(CustomBloomRenderer), PostProcessEvent.AfterStack, "Custom/CustomBloom", true)]
    public sealed class CustomBloom : PostProcessEffectSettings
    {
        [Range(0, 50), Tooltip("泛光强度")] public FloatParameter intensity = new FloatParameter { value = 0 };

        [Range(0, 1), Tooltip("亮度阈值")] public FloatParameter threshold = new FloatParameter { value = 1 };

        [Range(0f, 1f), Tooltip("低于/超过阈值之间的渐变。0表示硬阈值，1表示软阈值.")]
        public FloatParameter softKnee = new FloatParameter { value = 0.5f };

        /// <summary>
        /// The renderer converts this value with GammaToLinearSpace and passes it to the shader in
        /// the x component of _Params.
        /// </summary>
        [Tooltip("像素以控制泛光量。在gamma空间中的值。")] public FloatParameter clamp = new FloatParameter { value = 65472f };

        /// <summary>
        /// The renderer caps this at 10 and uses it to set how many pyramid levels are built, so a
        /// higher value gives more downsample steps and a wider glow.
        /// </summary>
        [Range(1f, 10f), Tooltip("模糊迭代次数")] public FloatParameter diffusion = new FloatParameter { value = 7f };

        [ColorUsage(false, true), Tooltip("泛光颜色")]
        public ColorParameter color = new ColorParameter { value = Color.white };

        [Range(0, 2), Tooltip("暗部增强")] public FloatParameter blackStrength = new FloatParameter { value = 0 };

        [Range(0.2f, 3f), Tooltip("泛光范围")] public FloatParameter blurSize = new FloatParameter { value = 1f };

        public override bool IsEnabledAndSupported(PostProcessRenderContext context)
        {
            // Intensity defaults to 0, so a fresh instance stays off until intensity is raised.
            return enabled.value && intensity > 0f; }
    }
}
