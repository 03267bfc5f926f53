using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Program.Tests
{
    public class EffectTests : PlayerTest
    {
        static CameraPathBezierControlPoint Point(float x, float z, float hx, float hz)
        {
            return new CameraPathBezierControlPoint { position = new Vector3(x, 0f, z), forwardControlPoint = new Vector3(hx, 0f, hz) };
        }

        static void Near(Vector3 expected, Vector3 actual)
        {
            Assert.True(Vector3.Distance(expected, actual) < 0.05f, "expected " + expected + ", got " + actual);
        }

        [Fact]
        public void CameraPathMovesTargetAlongPathOverFramesAndFinishes()
        {
            // An arch symmetric about x = 10: half of its length lies at its top point.
            GameObject pathObject = new GameObject("path");
            pathObject.transform.position = new Vector3(0f, 2f, 0f);
            CameraPathBezier path = pathObject.AddComponent<CameraPathBezier>();
            path.controlPoints.Add(Point(0f, 0f, 0f, 5f));
            path.controlPoints.Add(Point(10f, 10f, 5f, 0f));
            path.controlPoints.Add(Point(20f, 0f, 0f, -5f));
            Transform target = new GameObject("camera").transform;
            CameraPathBezierAnimator animator = pathObject.AddComponent<CameraPathBezierAnimator>();
            animator.animationTarget = target;
            animator.pathTime = 1f;
            bool finished = false;
            List<int> points = new List<int>();
            animator.AnimationFinished = () => finished = true;
            animator.AnimationPointReachedWithNumber = n => points.Add(n);

            float lastX = -1f;
            for (int frame = 0; frame < 4; frame++)
            {
                PlayerLoop.RunFrame(0.125f);
                Assert.True(target.position.x > lastX);
                lastX = target.position.x;
            }
            Assert.True(animator.isPlaying);
            Near(new Vector3(10f, 2f, 10f), target.position);

            PlayerLoop.RunFrames(3, 0.125f);
            Assert.False(finished);
            Assert.Equal(new List<int> { 1 }, points);
            Assert.True(target.position.x > 10f && target.position.x < 20f);
            PlayerLoop.RunFrame(0.125f);
            Assert.True(finished);
            Assert.False(animator.isPlaying);
            Near(new Vector3(20f, 2f, 0f), target.position);
            Assert.Equal(new List<int> { 1, 2 }, points);
        }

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
