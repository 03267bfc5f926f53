/*
 * Draws a full-screen colored overlay that fades in, holds and fades out, through a lazily created
 * singleton component whose GameObject survives scene loads. Fade starts a coroutine that draws
 * one GL quad per frame with a material built once from a shader. The coroutine scales the color's
 * alpha by a 0..1 progress value. It calls the middle callback between fade-in and hold, and the
 * completion callback at the end.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Core
{
    public class ScreenEffect : MonoBehaviour
    {
        // 局部属性
        private static ScreenEffect _instance;
        private static Shader _shader;
        private static Material _material;

        public static ScreenEffect instance
        {
            get
            {
                if (!_instance)
                {
                    var go = new GameObject("ScreenEffect");
                    _instance = go.AddComponent<ScreenEffect>();
                    GameObject.DontDestroyOnLoad(go);
                }
                return _instance;
            }
        }
        public void Fade(Action onCompleted, Action onMiddled, Color from, float fadeInTime, float fadeOutTime, float waitTime)
        {
            StartCoroutine(_Fade(onCompleted, onMiddled, from, fadeInTime, fadeOutTime, waitTime));
        }
        IEnumerator _Fade(Action onCompleted, Action middleCallback, Color from, float fadeInTime, float fadeOutTime, float waitTime)
        {
            if (_shader == null)
            {
                _shader = Core.Utilities.Resourcer.GetShader("Plane/NozTest");
            }
            if (_material == null)
            {
                _material = new Material(_shader);
            }

            // The alpha passed in is the peak: fade-in ramps it up from 0 and fade-out brings it
            // back to 0. Example: a = 0.8, fadeInTime = 0.5 and 0.1 s frames add 0.2 to t each
            // frame, giving 0.16, 0.32, … 0.8 after five frames.
            float cLen = from.a;
            float t = 0;
            if (fadeInTime > 0)
            {
                while (t < 1f)
                {
                    t = Mathf.Clamp01(t + Time.deltaTime / fadeInTime);
                    from.a = cLen * t;
                    _DrawQuad(ref from);
                    yield return new WaitForEndOfFrame();
                }
            }
            if (middleCallback != null)
            {
                middleCallback();
            }
            // Holds at the alpha that from now carries. That is the full peak both after a fade-in
            // and when fade-in was skipped.
            if (waitTime > 0)
            {
                t = 0;
                while (t < waitTime)
                {
                    _DrawQuad(ref from);
                    t += Time.deltaTime;
                    yield return new WaitForEndOfFrame();
                }
            }
            if (fadeOutTime > 0)
            {
                t = 1;
                while (t > 0f)
                {
                    t = Mathf.Clamp01(t - Time.deltaTime / fadeOutTime);
                    from.a = cLen * t;
                    _DrawQuad(ref from);
                    yield return new WaitForEndOfFrame();
                }
            }
            if (onCompleted != null)
            {
                onCompleted();
            }
        }

        void _DrawQuad(ref Color aColor)
        {
            _material.SetPass(0);
            GL.PushMatrix();
            GL.LoadOrtho(); // Note: setup an orthographic projection.
            // LoadOrtho maps 0..1 onto the whole screen, so these four vertices cover it.
            GL.Begin(GL.QUADS);
            GL.Color(aColor); // Set the color for upcoming vertices.
            GL.Vertex3(0, 0, -1);
            GL.Vertex3(0, 1, -1);
            GL.Vertex3(1, 1, -1);
            GL.Vertex3(1, 0, -1);
            GL.End();
            GL.PopMatrix();
        }
    }
}
