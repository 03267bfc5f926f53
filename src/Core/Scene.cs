/*
 * Scene-wide MonoBehaviour singleton that holds the main camera, the UI camera tagged UICamera2D
 * and UI parent transforms, and controls touch input and the skybox. Awake destroys the previous
 * component and takes its place; Start takes Camera.main, finds the UI camera and its parent's
 * named children, copies the main camera's viewport rect to it, and keeps the main camera and the
 * UIRoot alive across scene loads. disableTouch is a static counter of nested disable requests
 * that switches the UI camera's UICamera receiver mask between _notLayer and _defaltLayer.
 * ClearCamera and RevertCamera save and restore both cameras' culling masks.
 */
using System.Collections;
using UnityEngine;
using Core.Utilities;

namespace Core
{
    public class Scene : MonoBehaviour
    {
        public struct Tags
        {
            public const string Map = "Map";
            public const string Layer = "Layer";
            public const string Tile = "Tile";
            public const string Overlay = "Overlay";
            public const string UICamera2D = "UICamera2D";
        }

        private Camera _mainCamera;
        private Camera _uiCamera2D;
        private Camera _uiCameraFx;
        private Transform _uiLayer2D;
        private Transform _uiLayer2DTop;
        private Transform _uiNameParent;
        private Transform _uiDropParent;
        private Transform _uiHurtNumParent;
        private Transform _uiLayerFx;
        /// <summary>
        /// Public so it can be set in the Inspector; if left empty, the skybox property looks it up
        /// on the main camera.
        /// </summary>
        public Skybox _skybox;

        private static Scene _instance;

        public Camera mainCamera { get { return _mainCamera; } }

        public Camera uiCamera2D { get { return _uiCamera2D; } }

        public Camera uiCameraFx { get { return _uiCameraFx; } }

        public Transform uiLayer2D { get { return _uiLayer2D; } }

        public Transform uiLayer2DTop { get { return _uiLayer2DTop; } }

        public Transform uiNameParent { get { return _uiNameParent; } }

        public Transform uiDropParent { get { return _uiDropParent; } }

        public Transform uiHurtNumParent { get { return _uiHurtNumParent; } }

        public Transform uiLayerFx { get { return _uiLayerFx; } }

        /// <summary>
        /// Reads _mainCamera, so it needs Start to have run first.
        /// </summary>
        private Skybox skybox
        {
            get
            {
                if (_skybox == null)
                {
                    _skybox = _mainCamera.GetComponent<Skybox>();
                }
                return _skybox;
            }
        }

        /// <summary>
        /// Masks saved by ClearCamera for RevertCamera.
        /// </summary>
        private int uiCameraMask;
        private int mainMask;

        private string _skyBoxPath = "";

        public static Scene instance
        {
            get { return _instance; }
        }

        #region Layer
        private int _notLayer;
        private int _defaltLayer;

        public int notLayer { get { return _notLayer; } }

        public int defaltLayer { get { return _defaltLayer; } }


        #endregion

        #region DisableTouch

        /// <summary>
        /// Static, so it counts across instances; every disable needs a matching enable.
        /// </summary>
        private static int _disableTimes = 0;

        private UICamera _eventSystem;	//eventSystem，用于响应触摸

        #endregion
        void Awake()
        {
            // Destroy on a component removes only the old Scene script, not its GameObject.
            if (_instance != null)
            {
                Destroy(_instance);
            }
            _instance = this;

            _notLayer = LayerMask.GetMask("Nothing");
            // The default receiver mask covers the UnActiveUI and UI layers.
            _defaltLayer = LayerMask.GetMask("UnActiveUI", "UI");
        }
        /// <summary>
        /// 摄像机图层操作
        /// </summary>
        /// 为了解决处理UI的相机会把主相机剔除掉的问题
        public void ClearCamera()
        {
            // Calling ClearCamera twice before RevertCamera saves the zeroed masks, so the
            // originals are lost; unset or destroyed cameras are skipped.
            if (uiCamera2D)
            {
                uiCameraMask = uiCamera2D.cullingMask;
                uiCamera2D.cullingMask = 0;
            }
            if (_mainCamera)
            {
                mainMask = _mainCamera.cullingMask;
                _mainCamera.cullingMask = 0;
            }
        }
        public void RevertCamera()
        {
            // Before any ClearCamera the saved masks are 0, so this would make both cameras render
            // nothing.
            if (uiCamera2D)
            {
                uiCamera2D.cullingMask = uiCameraMask;
            }
            if (_mainCamera)
            {
                _mainCamera.cullingMask = mainMask;
            }
        }

        void _InitLayer()
        {
            // Camera.allCameras lists only enabled cameras; if several carry the tag, the last one
            // found wins.
            foreach (Camera cam in Camera.allCameras)
            {
                if (cam.gameObject.CompareTag(Tags.UICamera2D))
                {
                    _uiCamera2D = cam;
                    // Both layer fields point at the UI camera's parent; Find looks only at its
                    // direct children and gives null when a name is missing.
                    _uiLayer2D = _uiCamera2D.transform.parent;
                    _uiLayer2DTop = _uiCamera2D.transform.parent;
                    _uiHurtNumParent = _uiLayer2D.Find("HurtNumPanel");
                    _uiDropParent = _uiLayer2D.Find("DropPanel");
                    _uiNameParent = _uiLayer2D.Find("NamePanel");
                    continue;
                }
            }
        }

        IEnumerator _DelayUpdateLayout()
        {
            // Waits one frame before the UIRoot on the UI camera's parent is made to survive scene
            // loads; that parent needs a UIRoot component.
            yield return null;
            _UpdateLayout();
        }

        void _UpdateLayout()
        {
            DontDestroyOnLoad(_uiCamera2D.transform.parent.GetComponent<UIRoot>().gameObject);
        }

        public static bool disableTouch
        {
            get { return _disableTimes > 0; }
            set
            {
                // true adds one and false removes one, floored at 0: true, true, false leaves 1,
                // so touch stays off. Scene.instance must exist.
                _disableTimes += value ? 1 : -1;
                if (_disableTimes < 0) _disableTimes = 0;
                instance._AdjustEventSystem();
            }
        }

        public static void ResetDisableTouch()
        {
            // Only resets the counter; the receiver mask keeps its value until disableTouch is
            // next set.
            _disableTimes = 0;
        }

        public static void EnableCameraOpreate(bool val)
        {
            CameraZoom.Enable(val);
        }

        private void _AdjustEventSystem()
        {
            if (_eventSystem == null)
            {
                // The UICamera is fetched from the UI camera once and cached.
                _eventSystem = uiCamera2D.GetComponent<UICamera>();
            }
            if (disableTouch)
            {
                _eventSystem.eventReceiverMask = _notLayer;
            }
            else
            {
                _eventSystem.eventReceiverMask = _defaltLayer;
            }
        }
        public void SetJesture(bool val)
        {
            CameraZoom.Enable(val);
        }
        public void CameraResetDefault()
        {
            CameraZoom.CameraResetDefault();
        }
        void Start()
        {
            // Order matters: _InitLayer and the rect copy need the main camera, and a missing
            // UICamera2D camera makes the rect copy throw.
            _mainCamera = Camera.main;
            DontDestroyOnLoad(_mainCamera.gameObject);
            _InitLayer();
            _uiCamera2D.rect = _mainCamera.rect;
            if (_uiCameraFx != null)
            {
                _uiCameraFx.rect = _mainCamera.rect;
            }
            StartCoroutine(_DelayUpdateLayout());
        }

        public void SetSkyBox(string skyBoxPath)
        {
            // The old skybox is recycled and its material removed before the new path is stored;
            // an empty path just leaves no skybox.
            if (!string.IsNullOrEmpty(_skyBoxPath))
            {
                Resourcer.Recycle(_skyBoxPath);
                skybox.material = null;
                _skyBoxPath = "";
            }

            _skyBoxPath = skyBoxPath;
            if (!string.IsNullOrEmpty(_skyBoxPath))
            {
                Resourcer.GetAsset(skyBoxPath, (UnityEngine.Object m, bool success) =>
                {
                    // The success flag is not checked; a failed or non-material asset sets the
                    // material to null. UnLoadAssetBundle is then called for the path.
                    skybox.material = m as Material;
                    AssetMgr.instance.UnLoadAssetBundle(skyBoxPath);
                }, -1, false);
            }
        }

        public void SetSkyBoxEnable(bool enable)
        {
            skybox.enabled = enable;
        }
    }

}
