/*
 * Dims the screen for a UI guide with a translucent grey overlay, then renders the main camera's
 * layers again through a second, manually driven camera limited to a narrow depth band. Awake must
 * run first: it builds a root beside the main NGUI camera that holds that Camera and a UICamera.
 * InitEffect tags the target objects and prepares the material. Each frame, Update keeps the root
 * aligned and DrawMask paints the overlay before calling Render. OnDisable releases touch
 * blocking, strips the tags and destroys the root and material.
 */
using Core;
using Core.Utilities;
using UnityEngine;

namespace CAMERA_EFFECT
{
    public class GuideMaskEffectHelper
    {
        // 显示在屏幕上的uicamera
        Camera uiCamera;
        UICamera uiUICamera;

        // 用于绘图的专属camera
        Camera maskCamera;
        UICamera maskUICamera;

        // UICamera 原layerMask
        LayerMask uiUICameraLayerMask;

        public bool useGreyMask = true;
        Material maskMat;

        float _alpha = .45f;

        GameObject[] guideTargetObjArr;

        /// <summary>
        /// Tags are removed from any previous target set before the new set is stored, so repeated
        /// calls leave no stale FocusUIObject components. Null entries are skipped.
        /// </summary>
        public void InitEffect(GameObject[] guideTargetObjArr,bool useGreyMask, float alpha = 0.3f)
        {
            this.useGreyMask = useGreyMask;
            if (this.guideTargetObjArr != null)
            {
                RemoveUIAdjust();
            }
            this.guideTargetObjArr = guideTargetObjArr;
            for (int i = 0; i < guideTargetObjArr.Length; i++)
            {
                if (guideTargetObjArr[i]) NGUITools.AddMissingComponent<FocusUIObject>(guideTargetObjArr[i]);
            }
            
            // The shader is static, so it is looked up once and shared by every helper. The
            // material is built only if none exists, and alpha defaults to 0.3 here rather than
            // the field's 0.45.
            if (_shader == null)
            {
                _shader = Resourcer.GetShader("Custom/UIGrayMask");
            }
            if (!maskMat)
            {
                maskMat = new Material(_shader);
            }
            this._alpha = alpha;
        }

        protected void RemoveUIAdjust()
        {
            for (int i = 0; i < guideTargetObjArr.Length; i++)
            {
                if (guideTargetObjArr[i])
                {
                    FocusUIObject foRects = guideTargetObjArr[i].GetComponent<FocusUIObject>();
                    if (foRects != null)
                    {
                        MonoBehaviour.DestroyImmediate(foRects);
                    }
                }
            }
        }

        public void Awake()
        {
            effectRoot = new GameObject("GuideMaskEffect"); 

            uiUICamera = UIUtil.GetMainUICamera();
            uiCamera = uiUICamera.GetComponent<Camera>();
            effectRoot.transform.parent = uiCamera.transform.parent;
            effectRoot.transform.localPosition = uiCamera.transform.localPosition;
            effectRoot.transform.localRotation = uiCamera.transform.localRotation;
            effectRoot.transform.localScale = uiCamera.transform.localScale;
            // Components added while the root is inactive get no Awake or OnEnable until it is
            // activated below, so the UICamera starts with eventType and allowMultiTouch already
            // copied from the main one.
            effectRoot.SetActive(false);

            maskCamera = effectRoot.gameObject.AddComponent<Camera>();
            maskCamera.depth = -100;
            maskCamera.enabled = false;
            maskCamera.clearFlags =CameraClearFlags.Nothing;
            maskCamera.cullingMask = uiCamera.cullingMask;

            maskUICamera = effectRoot.gameObject.AddComponent<UICamera>();
            maskUICamera.eventType = uiUICamera.eventType;
            maskUICamera.allowMultiTouch = uiUICamera.allowMultiTouch;
            effectRoot.SetActive(true);

            // CopyFrom overwrites every camera setting, depth and clear flags included, so those
            // are set again after it.
            maskCamera.CopyFrom(uiCamera);
            maskCamera.depth = -100;
            // These planes restrict this camera to the band from -28 to -8 along its view axis, so
            // Render redraws only objects in that band.
            maskCamera.nearClipPlane = -28f;
            maskCamera.farClipPlane = -8f;
            maskCamera.clearFlags =CameraClearFlags.Nothing;
        }

        public void OnEnable()
        {
            // While the effect is active, normal touches are blocked and the mask UICamera sends
            // events only to Scene.instance.defaltLayer.
            Scene.disableTouch = true;
            maskUICamera.eventReceiverMask = Scene.instance.defaltLayer;
        }

        public void OnDisable()
        {
            Scene.disableTouch = false;
            RemoveUIAdjust();
            DestroyEffectGo();
        }

        void DestroyEffectGo()
        {
            if (effectRoot)
            {
                MonoBehaviour.Destroy(effectRoot);
                effectRoot = null;
            }
            if (maskMat)
            {
                MonoBehaviour.DestroyImmediate(maskMat);
                maskMat = null;
            }
        }

        public void Update()
        {
            effectRoot.transform.localPosition = uiCamera.transform.localPosition;
            effectRoot.transform.localRotation = uiCamera.transform.localRotation;
            effectRoot.transform.localScale = uiCamera.transform.localScale;
        }

        public void DrawMask()
        {
            // Nothing is drawn when the grey mask is off or the material was destroyed, but the
            // mask camera still renders. GL.LoadOrtho makes vertices run from 0 to 1 across the
            // screen, with the origin at the bottom left.
            if (useGreyMask && maskMat)
            {
                GL.PushMatrix();
                GL.LoadOrtho();

                maskMat.SetPass(0);
                GL.Begin(GL.QUADS);
                GL.Color(new Color(0, 0, 0, _alpha));
                if (drawRect)
                {
                    _DrawMaskAndRect();
                }
                else
                {
                    _DrawMask();
                }
                GL.End();

                GL.PopMatrix();
            }

            maskCamera.Render();
        }

        void _DrawMask()
        {
            GL.Vertex3(0, 0, 0.1f);
            GL.Vertex3(1, 0, 0.1f);
            GL.Vertex3(1, 1, 0.1f);
            GL.Vertex3(0, 1, 0.1f);
        }

        /// <summary>
        /// Four quads surround the hole. With the defaults drawPoint (0.1, 0.2), width 0.1 and
        /// height 0.6, the full-width bands cover y 0–0.2 and 0.8–1, and the side pieces cover x
        /// 0–0.1 and 0.2–1 between them, leaving the hole at x 0.1–0.2, y 0.2–0.8.
        /// </summary>
        private void _DrawMaskAndRect()
        {
            GL.Vertex3(0, 0, 0);
            GL.Vertex3(0, drawPoint.y, 0);
            GL.Vertex3(1, drawPoint.y, 0);
            GL.Vertex3(1, 0, 0);

            GL.Vertex3(0, drawPoint.y, 0);
            GL.Vertex3(0, drawPoint.y + height, 0);
            GL.Vertex3(drawPoint.x, drawPoint.y + height, 0);
            GL.Vertex3(drawPoint.x, drawPoint.y, 0);

            GL.Vertex3(0, drawPoint.y + height, 0);
            GL.Vertex3(0, 1, 0); 
            GL.Vertex3(1, 1, 0);
            GL.Vertex3(1, drawPoint.y + height, 0);

            GL.Vertex3(drawPoint.x + width, drawPoint.y, 0);
            GL.Vertex3(drawPoint.x + width, drawPoint.y + height, 0); 
            GL.Vertex3(1, drawPoint.y + height, 0); 
            GL.Vertex3(1, drawPoint.y, 0); ;
        }

        Vector2 drawPoint = new Vector2(.1f, .2f);

        float height = .6f, width = .1f;
        /// <summary>
        /// Switches DrawMask to the holed mask; nothing here sets drawRect back to false. Point,
        /// width and height use the same 0–1 screen coordinates.
        /// </summary>
        public void SetDrawRectParam(Vector2 point, float widthT, float heightT)
        {
            drawRect = true;
            drawPoint = point;
            width = widthT;
            height = heightT;
        }

        public bool drawRect;

        GameObject effectRoot;
        static Shader _shader;
    }
}
