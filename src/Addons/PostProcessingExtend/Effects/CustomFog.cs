/*
 * Holds the settings for a height fog effect that runs after the post-processing stack and is
 * drawn by CustomFogRenderer. The renderer passes the colour, the density and the start and end
 * heights to the fog shader, and the effect is skipped unless it is enabled with a density above
 * zero.
 */
using System;
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;

namespace Addons.PostProcessingExtend.Effects
{
    [Serializable]
    [PostProcess(typeof(CustomFogRenderer), PostProcessEvent.AfterStack, "Custom/CustomFog", true)]
    public sealed class CustomFog : PostProcessEffectSettings
    {
        [Tooltip("雾的颜色")]
        public ColorParameter color = new ColorParameter { value = Color.white };

        [Range(0f, 10f), Tooltip("雾效高度浓度")]
        public FloatParameter heightDensity = new FloatParameter { value = 0.2f };

        [Tooltip("雾效起始高度")]
        public FloatParameter heightStart = new FloatParameter { value = 10f };
        
        [Tooltip("雾效结束高度")]
        public FloatParameter heightEnd = new FloatParameter { value = 12f };

        public override bool IsEnabledAndSupported(PostProcessRenderContext context)
        { return enabled.value && heightDensity > 0f; }
    }
}
