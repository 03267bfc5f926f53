/*
 * Renders the attached camera into a temporary RenderTexture and shows it as the mainTexture of a
 * UITexture. The texture is sized from the UITexture's original size, optionally scaled by the
 * current UI height against a 750 design height. While canCreateTexture is true, Update re-sizes
 * and replaces the texture every frame. An optional material is applied in OnRenderImage and may
 * be loaded asynchronously by name from a subclass. A post-processing layer is added on demand and
 * enabled only while both usePostProcess and postProcessSwitch are true.
 */
using UnityEngine;
using UnityEngine.Rendering.PostProcessing;
using Addons.PostProcessingExtend.Scripts;
using Core.Utilities;
using System;

namespace Core.Common
{
    /// <summary> 挂载在Camera 上 渲染指定场景到 UITexture 上
    /// 
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class UITextureCamera : MonoBehaviour
    {
        /// <summary>
        /// While true, Update reruns SetTexture and CreateCameraTexture each frame.
        /// </summary>
        [HideInInspector] public bool canCreateTexture = true;
        public bool needResize = true;

        // 设置 显示渲染结果的 UITexture
        public UITexture targetTexture;
        public Material material;
        private Camera _camera;

        private int _textureWidth = 512 ;
        private int _textureHeight = 512 ;
        private RenderTexture _tempTex;
        /// <summary>
        /// Unscaled base size that SetTexture scales from. It is read in Awake or set by
        /// SetOriginTextureSize.
        /// </summary>
        private Vector2 _originImgSize = Vector2.zero;

        private PostProcessLayer _layerScript;
        private bool _usePostProcess = false;
        public bool usePostProcess
        {
            get { return _usePostProcess; }
            set { SetUsePostProcess(value); }
        }

        private bool _postProcessSwitch = true;
        public bool postProcessSwitch
        {
            get { return _postProcessSwitch; }
            set { UpdatePostProcessSwitch(value); }
        }

        protected const int DepthBuffer = 24;
        protected const string MaterialPathInPackage = "Prefabs/Materials/";
        protected const string MaterialPathInEditor = "Assets/Res/Prefabs/Materials/{0}.mat";
        protected static readonly Vector2 DefaultSize = new Vector2(1334, 750);
        /// <summary>
        /// Static, so it is shared by all instances. Each Awake writes the UIModel layer bit, and
        /// it is later used as the post-process volume layer.
        /// </summary>
        protected static LayerMask DefaultMask;


        private void Awake()
        {
            _camera = GetComponent<Camera>();

            if (targetTexture == null)
            {
                // Falls back to a UITexture on the parent, which assumes this object has a parent.
                targetTexture = transform.parent.GetComponent<UITexture>();
            }

            if (targetTexture != null)
            {
                _originImgSize = new Vector2(targetTexture.width, targetTexture.height);
            }

            DefaultMask = 1 << LayerMask.NameToLayer("UIModel");

            SetTexture();
        }

        private void SetTexture()
        {
            if (targetTexture == null) return;

            if (needResize)
            {
                // The width is also scaled by the height ratio, which keeps the aspect. For
                // example, a UI height of 1500 gives a scale of 2, so an original size of 300x200
                // becomes 600x400.
                float scale = UIUtil.NGUISize().y / DefaultSize.y;
                targetTexture.width = Mathf.CeilToInt(_originImgSize.x * scale);
                targetTexture.height = Mathf.CeilToInt(_originImgSize.y * scale);
            }
            _textureWidth = targetTexture.width;
            _textureHeight = targetTexture.height;
        }

        // 初始化设置
        void Start()
        {
            CreateCameraTexture();
            LoadMaterial();
        }

        /// <summary>
        /// Loads only when no material is assigned and a subclass returns a non-empty name. Until
        /// the load succeeds, OnRenderImage does a plain copy, and a failed load leaves material
        /// null.
        /// </summary>
        protected virtual void LoadMaterial()
        {
            if (material == null)
            {
                string materialName = GetMaterialName();
                if (!string.IsNullOrEmpty(materialName))
                {
                    Action<Material> callBack = GetMaterialLoadCallBack();
                    Resourcer.GetAsset(MaterialPathInPackage + materialName, delegate (UnityEngine.Object obj, bool success)
                    {
                        if (success)
                        {
                            material = obj as Material;
                            if (callBack != null)
                            {
                                callBack(material);
                            }
                        }
                    }, -1, false);
                }
            }
        }

        protected virtual string GetMaterialName()
        {
            return "";
        }
        protected virtual Action<Material> GetMaterialLoadCallBack()
        {
            return null;
        }

        public void CreateCameraTexture()
        {
            if (_camera == null)
            {
                _camera = GetComponent<Camera>();
            }

            if (targetTexture == null)
            {
                return;
            }

            // The camera's texture is normally _tempTex, so _tempTex is released separately only
            // when it is a different texture.
            if (_camera.targetTexture != null)
            {
                if (_tempTex != _camera.targetTexture)
                {
                    RenderTexture.ReleaseTemporary(_tempTex);
                }
                RenderTexture.ReleaseTemporary(_camera.targetTexture);
                _camera.targetTexture = null;
                _tempTex = null;
            }

            // The block above always leaves the camera's texture null, so each call acquires a
            // fresh temporary texture even when the size is unchanged.
            if (_camera.targetTexture == null)
            {
                _tempTex = RenderTexture.GetTemporary(_textureWidth, _textureHeight, DepthBuffer, RenderTextureFormat.Default);
                _tempTex.filterMode = FilterMode.Bilinear;
                _camera.targetTexture = _tempTex;
                _camera.clearFlags = CameraClearFlags.SolidColor;
                // Limits rendering to the texture's full size.
                _camera.pixelRect = new Rect(0, 0, _textureWidth, _textureHeight);
            }

            targetTexture.gameObject.SetActive(true);
            targetTexture.mainTexture = _camera.targetTexture;
        }

        /// <summary>
        /// Releases the texture and hides the UITexture. If canCreateTexture is still true, the
        /// next Update recreates the texture and reactivates the object.
        /// </summary>
        public void ClearCameraTexture()
        {
            if (_camera.targetTexture != null)
            {
                if (_tempTex != _camera.targetTexture)
                {
                    RenderTexture.ReleaseTemporary(_tempTex);
                }
                RenderTexture.ReleaseTemporary(_camera.targetTexture);
                _camera.targetTexture = null;
                _tempTex = null;
            }
            if (targetTexture)
            {
                targetTexture.mainTexture = null;
                targetTexture.gameObject.SetActive(false);
            }
        }

        void Update()
        {
            if (canCreateTexture)
            {
                SetTexture();
                CreateCameraTexture();
            }
            if (_layerScript != null)
            {
                // The layer is enabled only when both flags are true, and it is written only when
                // its state differs.
                if (_layerScript.enabled != (_postProcessSwitch && _usePostProcess))
                {
                    _layerScript.enabled = _postProcessSwitch && _usePostProcess;
                }
            }
        }

        void OnRenderImage(RenderTexture source, RenderTexture destination)
        {
            // 使用Shader进行材质的处理即Pass 的处理
            if (material != null)
            {
                // The material's shader processes the frame as it is copied to the destination.
                Graphics.Blit(source, destination, material);
            }
            else
            {
                Graphics.Blit(source, destination);
            }
        }

        /// <summary>
        /// Replaces the base size, then scales and rebuilds the texture immediately instead of
        /// waiting for Update.
        /// </summary>
        public void SetOriginTextureSize(int width, int height)
        {
            _originImgSize = new Vector2(width, height);
            SetTexture();
            CreateCameraTexture();
        }

        /// <summary>
        /// Detaches the render from the old UITexture. The new one's current size becomes the base
        /// size, and texture must be non-null.
        /// </summary>
        public void ChangeTargetTexture(UITexture texture)
        {
            if (targetTexture != null)
            {
                targetTexture.mainTexture = null;
            }
            targetTexture = texture;
            SetOriginTextureSize(targetTexture.width, targetTexture.height);
        }

        private void SetUsePostProcess(bool use)
        {
            _usePostProcess = use;
            if (_layerScript == null)
            {
                // A PostProcessingController is needed. When a main camera exists, only that
                // camera is checked and the scene is not searched. Without a controller, the
                // request is forced off.
                if ((Camera.main ? Camera.main.GetComponent<PostProcessingController>() : FindObjectOfType<PostProcessingController>()) == null)
                {
                    _usePostProcess = false;
                    return;
                }
                // The callback fetches and configures the layer, with no antialiasing and the
                // UIModel volume mask. Until it has run, _layerScript stays null and the block
                // below is skipped.
                Util.DynamicAddLayerScript(gameObject, delegate
                {
                    _layerScript = GetComponent<PostProcessLayer>();
                    _layerScript.enabled = _postProcessSwitch && _usePostProcess;
                    _layerScript.volumeLayer = DefaultMask;
                    _layerScript.antialiasingMode = PostProcessLayer.Antialiasing.None;
                });
            }
            if (_layerScript != null)
            {
                _layerScript.enabled = _postProcessSwitch && _usePostProcess;
            }
        }

        /// <summary>
        /// Only the flag changes if the layer has not been added yet. Update or the add callback
        /// applies it later.
        /// </summary>
        private void UpdatePostProcessSwitch(bool isOpen)
        {
            _postProcessSwitch = isOpen;

            if (_layerScript != null)
            {
                _layerScript.enabled = _postProcessSwitch && _usePostProcess;
            }
        }

        void OnDestroy()
        {
            // Releases the camera's texture only when it differs from _tempTex, and the final line
            // releases _tempTex.
            if (_camera.targetTexture != null && _camera.targetTexture != _tempTex)
            {
                RenderTexture.ReleaseTemporary(_camera.targetTexture);
            }
            if (targetTexture != null)
            {
                targetTexture.mainTexture = null;
            }
            RenderTexture.ReleaseTemporary(_tempTex);
        }
    }
}
