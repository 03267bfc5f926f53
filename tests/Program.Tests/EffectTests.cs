using UnityEngine;
using Xunit;

namespace Program.Tests
{
    public class EffectTests : PlayerTest
    {
        [Fact]
        public void CameraEffectSpreadsItsWaveOverFramesAndEndsOffScreen()
        {
            CameraEffect effect = new GameObject("main camera").AddComponent<CameraEffect>();
            effect.shader = Shader.Find("Custom/CameraWave");
            Assert.Same(effect, CameraEffect.instance);

            PlayerLoop.RunFrames(4, 0.125f);
            Assert.Equal(0.5f * effect.waveSpeed, effect._Material.GetFloat("_curWaveDis"), 4);
            Assert.True(effect.enabled);

            PlayerLoop.RunFrames(30, 0.125f);
            Assert.False(effect.enabled);
        }
    }
}
